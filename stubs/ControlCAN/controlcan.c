/* Stand-in for the USB-CAN adapter driver (ControlCAN): the VCI_* calls BmsHmi makes, carrying
 * frames to the device stand-in over loopback TCP (BMSDEVICE_CAN, default 127.0.0.1:6602) as
 * 14-byte records: id (4, little-endian), flags (1: bit 0 extended, bit 1 remote), length (1),
 * data (8). Like an adapter, a remote frame carries no data and a standard frame keeps 11 id
 * bits. Every device type, index and channel reach the same bus. */
#include <arpa/inet.h>
#include <errno.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <unistd.h>

typedef struct
{
    unsigned int ID;
    unsigned int TimeStamp;
    unsigned char TimeFlag;
    unsigned char SendType;
    unsigned char RemoteFlag;
    unsigned char ExternFlag;
    unsigned char DataLen;
    unsigned char Data[8];
    unsigned char Reserved[3];
} VCI_CAN_OBJ;

typedef struct
{
    unsigned char ErrInterrupt, regMode, regStatus, regALCapture, regECCapture, regEWLimit, regRECounter, regTECounter;
    unsigned char Reserved[4];
} VCI_CAN_STATUS;

#define RECORD 14
static int bus = -1;
static unsigned char pending[64 * RECORD];
static int pending_len = 0;

unsigned int VCI_OpenDevice(unsigned int type, unsigned int idx, unsigned int reserved)
{
    const char *at = getenv("BMSDEVICE_CAN");
    char host[64] = "127.0.0.1";
    int port = 6602;
    if (at && strchr(at, ':'))
    {
        size_t n = (size_t)(strchr(at, ':') - at);
        if (n < sizeof(host))
        {
            memcpy(host, at, n);
            host[n] = 0;
        }
        port = atoi(strchr(at, ':') + 1);
    }
    struct sockaddr_in addr = {0};
    addr.sin_family = AF_INET;
    addr.sin_port = htons((unsigned short)port);
    inet_pton(AF_INET, host, &addr.sin_addr);
    if (bus >= 0)
        close(bus);
    bus = socket(AF_INET, SOCK_STREAM, 0);
    if (bus < 0 || connect(bus, (struct sockaddr *)&addr, sizeof(addr)) != 0)
    {
        if (bus >= 0)
            close(bus);
        bus = -1;
        return 0;
    }
    pending_len = 0;
    return 1;
}

unsigned int VCI_CloseDevice(unsigned int type, unsigned int idx)
{
    if (bus < 0)
        return 0;
    close(bus);
    bus = -1;
    return 1;
}

unsigned int VCI_InitCAN(unsigned int type, unsigned int idx, unsigned int chl, void *config) { return bus >= 0; }
unsigned int VCI_StartCAN(unsigned int type, unsigned int idx, unsigned int chl) { return bus >= 0; }
unsigned int VCI_ResetCAN(unsigned int type, unsigned int idx, unsigned int chl) { return bus >= 0; }
unsigned int VCI_SetReference(unsigned int type, unsigned int idx, unsigned int chl, unsigned int ref, unsigned char *data) { return bus >= 0; }

unsigned int VCI_ReadCANStatus(unsigned int type, unsigned int idx, unsigned int chl, VCI_CAN_STATUS *status)
{
    memset(status, 0, sizeof(*status));
    return bus >= 0;
}

/* Moves whatever the bus has sent into pending, without waiting. */
static void fill(void)
{
    int avail = 0;
    if (bus < 0 || ioctl(bus, FIONREAD, &avail) != 0 || avail <= 0)
        return;
    int room = (int)sizeof(pending) - pending_len;
    int n = read(bus, pending + pending_len, avail < room ? avail : room);
    if (n > 0)
        pending_len += n;
}

unsigned int VCI_GetReceiveNum(unsigned int type, unsigned int idx, unsigned int chl)
{
    fill();
    return (unsigned int)(pending_len / RECORD);
}

unsigned int VCI_ClearBuffer(unsigned int type, unsigned int idx, unsigned int chl)
{
    fill();
    pending_len = 0;
    return bus >= 0;
}

unsigned int VCI_Receive(unsigned int type, unsigned int idx, unsigned int chl, VCI_CAN_OBJ *obj, unsigned int len, int wait)
{
    unsigned int got = 0;
    fill();
    while (got < len && pending_len >= RECORD)
    {
        VCI_CAN_OBJ *o = &obj[got++];
        memset(o, 0, sizeof(*o));
        memcpy(&o->ID, pending, 4);
        o->ExternFlag = pending[4] & 1;
        o->RemoteFlag = (pending[4] >> 1) & 1;
        o->DataLen = pending[5] > 8 ? 8 : pending[5];
        memcpy(o->Data, pending + 6, 8);
        memmove(pending, pending + RECORD, (size_t)(pending_len - RECORD));
        pending_len -= RECORD;
    }
    return got;
}

unsigned int VCI_Transmit(unsigned int type, unsigned int idx, unsigned int chl, VCI_CAN_OBJ *obj, unsigned int len)
{
    unsigned int sent = 0;
    for (; sent < len && bus >= 0; sent++)
    {
        unsigned char rec[RECORD] = {0};
        unsigned int id = obj[sent].ExternFlag ? obj[sent].ID & 0x1FFFFFFF : obj[sent].ID & 0x7FF;
        memcpy(rec, &id, 4);
        rec[4] = (obj[sent].ExternFlag ? 1 : 0) | (obj[sent].RemoteFlag ? 2 : 0);
        rec[5] = obj[sent].DataLen > 8 ? 8 : obj[sent].DataLen;
        if (!obj[sent].RemoteFlag)
            memcpy(rec + 6, obj[sent].Data, 8);
        if (write(bus, rec, RECORD) != RECORD)
            break;
    }
    return sent;
}
