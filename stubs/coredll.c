/* Stand-in for a Windows CE device's Coredll.dll; the device's memory division is memdiv.txt. */
#include <stdio.h>

int GetSystemMemoryDivision(long long *store, long long *ram, long long *pageSize)
{
    FILE *f = fopen("memdiv.txt", "r");
    int n = f ? fscanf(f, "%lld %lld %lld", store, ram, pageSize) : 0;
    if (f)
        fclose(f);
    return n == 3;
}

int SetSystemMemoryDivision(int storePages)
{
    long long store, ram, pageSize;
    FILE *f;
    if (!GetSystemMemoryDivision(&store, &ram, &pageSize) || storePages > store + ram)
        return 3;
    f = fopen("memdiv.txt", "w");
    fprintf(f, "%d %lld %lld\n", storePages, store + ram - storePages, pageSize);
    fclose(f);
    return 0;
}
