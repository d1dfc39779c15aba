# Stand-in della scatola di test del sensore del verificatore (un dispositivo seriale che qui non c'è).
# Risponde sulla sua seriale virtuale (un capo di una coppia di pty di socat) alle trame di SBprotocol:
# STX 0x02, ID, CMD, LEN, LEN byte di dati, CRC16 Modbus (byte basso per primo); risponde solo all'ID 1.
#   Ping (1)          -> un byte di stato: 1 test in corso (per "durata" secondi dall'avvio), 2 errore, 0 finito
#   StartDryTest (2)  -> un byte di conferma (1); legge di nuovo il file di stato
#   ReadResults (3)   -> otto float little endian: rl_ab, rl_dc, rl_ec, rl_tc, rh_ac, rh_dc, rh_ec, rh_tc
# Uso: python3 scatola.py PTY [FILE_STATO]; il file ha righe "chiave=valore" con le chiavi qui sotto.
import os, struct, sys, time, tty

STATO = {"rl_ab": 50.0, "rl_dc": 5000.0, "rl_ec": 5000.0, "rl_tc": 5000.0,
         "rh_ac": 5e6, "rh_dc": 5e6, "rh_ec": 5e6, "rh_tc": 5e6, "durata": 2.0, "errore": 0.0}
RISULTATI = ["rl_ab", "rl_dc", "rl_ec", "rl_tc", "rh_ac", "rh_dc", "rh_ec", "rh_tc"]


def carica(percorso):
    if percorso and os.path.exists(percorso):
        for riga in open(percorso):
            k, _, v = riga.partition("=")
            if k.strip() in STATO:
                STATO[k.strip()] = float(v)


def crc16(dati):
    crc = 0xFFFF
    for b in dati:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


def trama(cmd, dati):
    t = bytes([0x02, 1, cmd, len(dati)]) + dati
    return t + crc16(t)


def main():
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    file_stato = sys.argv[2] if len(sys.argv) > 2 else None
    carica(file_stato)
    avvio = None
    buf = b""
    while True:
        buf += os.read(fd, 256)
        while len(buf) >= 6:
            if buf[0] != 0x02:
                buf = buf[1:]
                continue
            n = 6 + buf[3]
            if len(buf) < n:
                break
            t, buf = buf[:n], buf[n:]
            if crc16(t[:n - 2]) != t[n - 2:] or t[1] != 1:
                continue
            if t[2] == 1:
                if avvio is not None and time.time() - avvio < STATO["durata"]:
                    stato = 1
                else:
                    stato = 2 if STATO["errore"] else 0
                os.write(fd, trama(1, bytes([stato])))
            elif t[2] == 2:
                carica(file_stato)
                avvio = time.time()
                os.write(fd, trama(2, bytes([1])))
            elif t[2] == 3:
                os.write(fd, trama(3, b"".join(struct.pack("<f", STATO[k]) for k in RISULTATI)))


if __name__ == "__main__":
    main()
