# Avvia gli stand-in per ./build.sh run (file letto con "source" da build.sh, nella radice del progetto):
# il convertitore MC608 simulato su due seriali virtuali (coppie di pty di socat):
#  - Modbus (RS485 / IrCOM): /dev/ttyUSB0, il nome che SerialPort.GetPortNames() elenca;
#  - IrDA: COM3 nella cartella di MC608.exe (sotto Mono la porta "COM3" è un file della cartella di lavoro).
# La scatola di test del sensore del verificatore su /dev/ttyUSB1 (stato dal file $SCATOLA_STATO, se c'è).
# Lo stato iniziale del convertitore è stubs/MC608Simulatore/convertitore.txt.
SIM_EXE=$ROOT/stubs/MC608Simulatore/bin/Release/MC608Simulatore.exe
SIM_DATI=$ROOT/stubs/MC608Simulatore/convertitore.txt
SIM_DIR=$(mktemp -d)
BIN=$ROOT/MC608/bin/Release
STANDIN_PID=""
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=$SIM_DIR/modbus & STANDIN_PID="$STANDIN_PID $!"
socat pty,raw,echo=0,link=$BIN/COM3 pty,raw,echo=0,link=$SIM_DIR/irda & STANDIN_PID="$STANDIN_PID $!"
socat pty,raw,echo=0,link=/dev/ttyUSB1 pty,raw,echo=0,link=$SIM_DIR/scatola & STANDIN_PID="$STANDIN_PID $!"
for i in $(seq 50); do [ -e $SIM_DIR/modbus ] && [ -e $SIM_DIR/irda ] && [ -e $SIM_DIR/scatola ] && break; sleep 0.1; done
python3 $ROOT/stubs/ScatolaTestSensore/scatola.py $SIM_DIR/scatola "${SCATOLA_STATO:-}" & STANDIN_PID="$STANDIN_PID $!"
# il banco di collaudo/verificatore: il convertitore Modbus e la scheda USB-4702 simulata si scambiano
# le uscite in questa cartella (stubs/MC608Simulatore, region BANCO)
export MC608_BANCO=$SIM_DIR/banco
mkdir -p $MC608_BANCO
mono "$SIM_EXE" $SIM_DIR/modbus "$SIM_DATI" & STANDIN_PID="$STANDIN_PID $!"
MC608_BANCO= mono "$SIM_EXE" $SIM_DIR/irda "$SIM_DATI" & STANDIN_PID="$STANDIN_PID $!"
trap 'kill $STANDIN_PID 2>/dev/null; rm -f $BIN/COM3' EXIT
# Mono SerialPort sui pty: la libreria che risponde alle ioctl dei segnali modem
export LD_PRELOAD=$SHIM
# Il server degli aggiornamenti: il programma raggiunge il suo host fisso attraverso http_proxy
python3 $ROOT/stubs/aggiornamenti/server.py 8608 & STANDIN_PID="$STANDIN_PID $!"
export http_proxy=http://127.0.0.1:8608/
