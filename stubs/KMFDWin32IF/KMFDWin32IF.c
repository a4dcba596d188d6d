/*
 * Stand-in for KMFDWin32IF.dll, the native library of the device-management host program that starts
 * TeldaDor.exe with /p:<number>: the host leaves the device's administrator password under that number,
 * and FdEncriptPassword.GetAdminPassword reads it back. Built by gcc as libKMFDWin32IF.so beside
 * TeldaDor.exe, where Mono finds it for DllImport("KMFDWin32IF.dll").
 *
 * KMFdGetMacAddress: this machine's MAC address (the interface that is up, not loopback, lowest index).
 * KMFdShare_GetData: the bytes stored for a number, from the file named by the number in the folder that
 * the environment variable HOST_SHARED_DATA names (e.g. $HOST_SHARED_DATA/5). The access password, which
 * the caller builds from the MAC address, is not needed to read the plain file.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <netpacket/packet.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Fills pMacAddr with 6 bytes; 0 on success, -1 when no interface has a MAC address. */
int KMFdGetMacAddress(unsigned char *pMacAddr)
{
	struct ifaddrs *list, *ifa;
	int index = -1;

	if (getifaddrs(&list) != 0)
		return -1;
	for (ifa = list; ifa != NULL; ifa = ifa->ifa_next)
	{
		struct sockaddr_ll *ll = (struct sockaddr_ll *)ifa->ifa_addr;

		if (ll == NULL || ll->sll_family != AF_PACKET || ll->sll_halen != 6
			|| (ifa->ifa_flags & IFF_UP) == 0 || (ifa->ifa_flags & IFF_LOOPBACK) != 0)
			continue;
		if (index == -1 || ll->sll_ifindex < index)
		{
			index = ll->sll_ifindex;
			memcpy(pMacAddr, ll->sll_addr, 6);
		}
	}
	freeifaddrs(list);
	return (index == -1) ? -1 : 0;
}

/* Copies at most nDataLen bytes stored for DataNo into pData; returns their count, 0 when none. */
int KMFdShare_GetData(unsigned char *pData, int nDataLen, unsigned char *pAccessPass, int DataNo)
{
	const char *folder = getenv("HOST_SHARED_DATA");
	char path[4096];
	FILE *file;
	size_t length;

	if (folder == NULL || nDataLen <= 0)
		return 0;
	snprintf(path, sizeof(path), "%s/%d", folder, DataNo);
	file = fopen(path, "rb");
	if (file == NULL)
		return 0;
	length = fread(pData, 1, (size_t)nDataLen, file);
	fclose(file);
	return (int)length;
}
