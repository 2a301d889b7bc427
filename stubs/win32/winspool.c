/* Stand-in for winspool.drv (the Windows spooler and printer): each RAW document is written
   into a file in the folder named by WINSPOOL_DIR (printer name, document number, ".prn").
   Built as libwinspool.drv.so. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef struct { char *pDocName; char *pOutputFile; char *pDataType; } DOCINFOA;
typedef struct { char ad[256]; FILE *dosya; } YAZICI;

static int belgeSayisi = 0;

int OpenPrinterA(const char *ad, YAZICI **h, void *varsayilan)
{
    if (getenv("WINSPOOL_DIR") == NULL || ad == NULL || *ad == 0)
        return 0;
    *h = calloc(1, sizeof(YAZICI));
    snprintf((*h)->ad, sizeof((*h)->ad), "%s", ad);
    return 1;
}

int StartDocPrinterA(YAZICI *h, int seviye, DOCINFOA *di)
{
    char yol[1024];
    snprintf(yol, sizeof(yol), "%s/%s-%d.prn", getenv("WINSPOOL_DIR"), h->ad, ++belgeSayisi);
    h->dosya = fopen(yol, "wb");
    return h->dosya != NULL;
}

int StartPagePrinter(YAZICI *h) { return h->dosya != NULL; }

int WritePrinter(YAZICI *h, const void *veri, int32_t uzunluk, int32_t *yazilan)
{
    *yazilan = (int32_t)fwrite(veri, 1, (size_t)uzunluk, h->dosya);
    return *yazilan == uzunluk;
}

int EndPagePrinter(YAZICI *h) { return 1; }

int EndDocPrinter(YAZICI *h)
{
    if (h->dosya)
        fclose(h->dosya);
    h->dosya = NULL;
    return 1;
}

int ClosePrinter(YAZICI *h)
{
    free(h);
    return 1;
}
