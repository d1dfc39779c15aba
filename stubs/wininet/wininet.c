/* Stand-in per wininet.dll (API di rete di Windows) sotto Mono: InternetGetConnectedState dice
 * se la macchina ha una rotta di default (/proc/net/route), come "connessa a Internet".
 * MC608.exe.config la collega al nome wininet.dll (dllmap). */
#include <stdio.h>
#include <string.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *flags, int reserved)
{
    char riga[256], ifname[64];
    unsigned long dest;
    int connessa = 0;
    FILE *f = fopen("/proc/net/route", "r");
    if (f) {
        fgets(riga, sizeof riga, f);
        while (fgets(riga, sizeof riga, f))
            if (sscanf(riga, "%63s %lx", ifname, &dest) == 2 && dest == 0 && strcmp(ifname, "lo") != 0) connessa = 1;
        fclose(f);
    }
    if (flags) *flags = connessa ? INTERNET_CONNECTION_LAN : 0;
    return connessa;
}
