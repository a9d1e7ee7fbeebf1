/*
 * Stand-in for the instrument maker's native communication library (SyComLib), and for the
 * devices behind it. The devices are read from the setting SYCOMLIB_DEVICES, entries separated
 * by ';', fields by ',':
 *   usb,<path>[,<id>]   an instrument on a USB cable, played at the far end of <path>
 *                       (a pseudo-terminal); <id> names its model (default "USB").
 *   dongle,<mac>[,<firmware>[,<capacity>]]
 *                       a Bluetooth dongle, plugged from the start (firmware 1.50 and room for
 *                       8 instruments unless given).
 *   bt,<mac>,<name>,<instrument|footswitch>,<paired|unpaired>,<path>
 *                       a Bluetooth instrument or footswitch in range of the dongle listed before
 *                       it, while <path> exists; played at the far end of <path>.
 * A USB device is plugged while its path exists and unplugged when the path goes or its far end
 * closes. A scan finds the Bluetooth devices in range; a connected one drops out the same way.
 * Commands the program sends are written to the path followed by CR; text read back is cut at
 * the end-of-frame string and handed to the data callback: for a Bluetooth instrument, text that
 * answers no command while it does not push its values (SVR0) comes from its button. No value is
 * made up here.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

typedef uint16_t *BSTR;
typedef void (*DataCallback)(BSTR message, BSTR id, int typeData, int token);

enum { NEW_DEVICE = 0, DATA_MESSAGE = 1, DATA_FROM_BUTTON = 2, DEVICE_REMOVED = 3, INSTRUMENT_FOUND = 4,
       DISCONNECT = 5, DESIRED_DISCONNECT = 6, CONNECT_SUCCESS = 7, CONNECT_FAIL = 8, SCAN_START = 9,
       SCAN_STOP = 10, LOG = 11, ERROR = 12, INFO = 13 };
enum { USB_DEVICE = 0, DONGLE_DEVICE = 1 };
enum { KIND_USB, KIND_DONGLE, KIND_BT };
enum { TYPE_INSTRUMENT = 1, TYPE_PEDAL = 2 };
enum { ALREADY_PAIRED = 1, NON_PAIRED = 3 };

typedef struct {
    int deviceNumber;
    int type;
    BSTR uniqueID;
    BSTR description;
} DeviceInfo;

typedef struct {
    uint32_t instrNumber;
    uint8_t bond;
    BSTR dongleAddress;
    BSTR macAddress;
    BSTR name;
    int32_t state;
    int32_t typeDeviceBt;
    uint32_t writeHandle;
    int32_t rssi;
    BSTR nameAdv;
    BSTR saleNumber;
    double value;
    int32_t methodEncrypt;
} BTInstrumentAdv;

#define MAX_DEVICES 64
#define FRAME_MAX 4096
#define DEFAULT_SCAN_MS 3000

typedef struct {
    int kind;
    DeviceInfo info;
    char id[64];       /* what the callback names it by: the path, or a Bluetooth MAC */
    char path[512];
    int fd;            /* open while plugged */
    int held_off;      /* disconnected by the program: ignored until unplugged */
    char end_frame[16];
    char frame[FRAME_MAX];
    int frame_len;
    /* Dongle */
    double firmware;
    int capacity;
    long scan_until_ms; /* 0 when not scanning */
    /* Bluetooth device */
    int dongle;        /* index of its dongle */
    BTInstrumentAdv adv;
    int paired;
    int found;         /* found by the current scan */
    int awaiting_reply;
    int pushes;        /* SVR1 sent: the instrument pushes its values */
} Device;

static Device devices[MAX_DEVICES];
static int device_count;
static DataCallback callback;
static pthread_t monitor;
static volatile int running;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* A BSTR: UTF-16 text ended by NUL, its byte length in the 4 bytes before it, from malloc. */
static BSTR make_bstr(const char *text, int length)
{
    uint32_t *block = malloc(4 + 2 * (size_t)length + 2);
    BSTR chars = (BSTR)(block + 1);
    block[0] = 2 * (uint32_t)length;
    for (int i = 0; i < length; i++)
        chars[i] = (unsigned char)text[i];
    chars[length] = 0;
    return chars;
}

static void read_bstr(const BSTR text, char *out, size_t size)
{
    size_t i = 0;
    for (; text && text[i] && i + 1 < size; i++)
        out[i] = (char)text[i];
    out[i] = 0;
}

static BSTR text_bstr(const char *text)
{
    return make_bstr(text, (int)strlen(text));
}

/* Bluetooth messages carry the instrument's MAC and the number of its dongle. */
static void report(const char *message, int length, const Device *device, int type)
{
    int token = device->kind == KIND_BT ? devices[device->dongle].info.deviceNumber : device->info.deviceNumber;
    if (callback)
        callback(make_bstr(message, length), text_bstr(device->id), type, token);
}

static long now_ms(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return now.tv_sec * 1000L + now.tv_nsec / 1000000L;
}

static int connected_count(int dongle)
{
    int count = 0;
    for (int i = 0; i < device_count; i++)
        if (devices[i].kind == KIND_BT && devices[i].dongle == dongle && devices[i].fd >= 0)
            count++;
    return count;
}

static void refresh_adv(Device *device)
{
    device->adv.bond = device->paired ? 0 : 255;
    device->adv.methodEncrypt = device->paired ? ALREADY_PAIRED : NON_PAIRED;
    device->adv.state = device->fd >= 0 ? 1 : 0;
}

/* Closes a device; tell is the message that says so, or -1 for none. */
static void unplug(Device *device, int tell)
{
    if (device->fd >= 0)
        close(device->fd);
    device->fd = -1;
    device->frame_len = 0;
    device->awaiting_reply = 0;
    device->pushes = 0;
    if (tell >= 0)
        report("", 0, device, tell);
}

static int open_path(Device *device)
{
    struct termios raw;
    int fd = open(device->path, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (fd < 0)
        return 0;
    if (tcgetattr(fd, &raw) == 0) {
        cfmakeraw(&raw);
        tcsetattr(fd, TCSANOW, &raw);
    }
    device->fd = fd;
    device->frame_len = 0;
    return 1;
}

static void plug(Device *device)
{
    if (open_path(device))
        report("", 0, device, NEW_DEVICE);
}

static void stop_scan(Device *dongle)
{
    if (!dongle->scan_until_ms)
        return;
    dongle->scan_until_ms = 0;
    report("", 0, dongle, SCAN_STOP);
}

/* A scanning dongle finds each Bluetooth device in its range once, until its time is over. */
static void scan(int index)
{
    Device *dongle = &devices[index];
    for (int i = 0; i < device_count; i++) {
        Device *device = &devices[i];
        if (device->kind == KIND_BT && device->dongle == index && !device->found && device->fd < 0
            && access(device->path, F_OK) == 0) {
            device->found = 1;
            report("", 0, device, INSTRUMENT_FOUND);
        }
    }
    if (now_ms() >= dongle->scan_until_ms)
        stop_scan(dongle);
}

/* Hands on each complete frame in the bytes read. */
static void receive(Device *device, const char *bytes, int count)
{
    size_t end_len = strlen(device->end_frame);
    for (int i = 0; i < count; i++) {
        if (device->frame_len < FRAME_MAX)
            device->frame[device->frame_len++] = bytes[i];
        if (end_len && (size_t)device->frame_len >= end_len
            && memcmp(device->frame + device->frame_len - end_len, device->end_frame, end_len) == 0) {
            int type = DATA_MESSAGE;
            if (device->kind == KIND_BT && device->adv.typeDeviceBt == TYPE_INSTRUMENT && !device->awaiting_reply
                && !device->pushes)
                type = DATA_FROM_BUTTON;
            device->awaiting_reply = 0;
            report(device->frame, device->frame_len - (int)end_len, device, type);
            device->frame_len = 0;
        }
    }
}

static void *watch_devices(void *unused)
{
    (void)unused;
    while (running) {
        struct pollfd fds[MAX_DEVICES];
        pthread_mutex_lock(&lock);
        for (int i = 0; i < device_count; i++) {
            Device *device = &devices[i];
            int exists = device->kind == KIND_DONGLE || access(device->path, F_OK) == 0;
            if (device->kind == KIND_DONGLE && device->scan_until_ms)
                scan(i);
            if (!exists)
                device->held_off = 0;
            if (device->kind == KIND_USB && device->fd < 0 && exists && !device->held_off)
                plug(device);
            else if (device->fd >= 0 && !exists)
                unplug(device, device->kind == KIND_USB ? DEVICE_REMOVED : DISCONNECT);
            fds[i].fd = device->fd;
            fds[i].events = POLLIN;
            fds[i].revents = 0;
        }
        int count = device_count;
        pthread_mutex_unlock(&lock);
        if (poll(fds, count, 50) <= 0)
            continue;
        pthread_mutex_lock(&lock);
        for (int i = 0; i < count; i++) {
            Device *device = &devices[i];
            if (device->fd < 0 || device->fd != fds[i].fd || !fds[i].revents)
                continue;
            char bytes[512];
            ssize_t n = read(device->fd, bytes, sizeof bytes);
            if (n > 0)
                receive(device, bytes, (int)n);
            else if (n == 0 || (errno != EAGAIN && errno != EINTR))
                unplug(device, device->kind == KIND_USB ? DEVICE_REMOVED : DISCONNECT);
        }
        pthread_mutex_unlock(&lock);
    }
    return NULL;
}

static Device *find_device(int number)
{
    for (int i = 0; i < device_count; i++)
        if (devices[i].info.deviceNumber == number)
            return &devices[i];
    return NULL;
}

static void read_setting(void)
{
    const char *setting = getenv("SYCOMLIB_DEVICES");
    char *copy = strdup(setting ? setting : "");
    char *rest = copy, *entry;
    int last_dongle = -1;
    device_count = 0;
    while ((entry = strsep(&rest, ";")) && device_count < MAX_DEVICES) {
        char *field[6] = { 0 };
        char description[600];
        for (int i = 0; i < 6 && entry; i++)
            field[i] = strsep(&entry, ",");
        if (!field[0] || !field[1])
            continue;
        Device *device = &devices[device_count];
        memset(device, 0, sizeof *device);
        device->fd = -1;
        device->info.deviceNumber = device_count + 1;
        strcpy(device->end_frame, "\r");
        snprintf(device->id, sizeof device->id, "%.63s", field[1]);
        if (strcmp(field[0], "usb") == 0) {
            device->kind = KIND_USB;
            device->info.type = USB_DEVICE;
            snprintf(device->path, sizeof device->path, "%s", field[1]);
            snprintf(description, sizeof description, "%s on USB Serial Port (COM%d)",
                     field[2] && *field[2] ? field[2] : "USB", 100 + device_count + 1);
        } else if (strcmp(field[0], "dongle") == 0) {
            device->kind = KIND_DONGLE;
            device->info.type = DONGLE_DEVICE;
            device->firmware = field[2] && *field[2] ? atof(field[2]) : 1.5;
            device->capacity = field[3] && *field[3] ? atoi(field[3]) : 8;
            snprintf(description, sizeof description, "Bluetooth dongle (COM%d)", 200 + device_count + 1);
            last_dongle = device_count;
        } else if (strcmp(field[0], "bt") == 0 && field[5] && last_dongle >= 0) {
            device->kind = KIND_BT;
            device->dongle = last_dongle;
            device->paired = strcmp(field[4], "paired") == 0;
            snprintf(device->path, sizeof device->path, "%s", field[5]);
            snprintf(description, sizeof description, "%s", field[2]);
            device->adv.instrNumber = (uint32_t)device_count + 1;
            device->adv.dongleAddress = text_bstr(devices[last_dongle].id);
            device->adv.macAddress = text_bstr(device->id);
            device->adv.name = text_bstr(field[2]);
            device->adv.nameAdv = text_bstr(field[2]);
            device->adv.saleNumber = text_bstr("");
            device->adv.typeDeviceBt = strcmp(field[3], "footswitch") == 0 ? TYPE_PEDAL : TYPE_INSTRUMENT;
            device->adv.rssi = -60;
            refresh_adv(device);
        } else {
            continue;
        }
        device->info.uniqueID = text_bstr(device->id);
        device->info.description = text_bstr(description);
        device_count++;
    }
    free(copy);
}

int SY_init(DataCallback data_callback, int decimal_separator)
{
    (void)decimal_separator;
    if (running)
        return 1;
    pthread_mutex_lock(&lock);
    callback = data_callback;
    read_setting();
    running = 1;
    /* A dongle is there from the start; its message tells its firmware and its capacity. */
    for (int i = 0; i < device_count; i++) {
        if (devices[i].kind == KIND_DONGLE) {
            char message[64];
            snprintf(message, sizeof message, "%.2f;%d", devices[i].firmware, devices[i].capacity);
            report(message, (int)strlen(message), &devices[i], NEW_DEVICE);
        }
    }
    pthread_mutex_unlock(&lock);
    return pthread_create(&monitor, NULL, watch_devices, NULL) == 0;
}

void SY_quit(void)
{
    if (!running)
        return;
    running = 0;
    pthread_join(monitor, NULL);
    pthread_mutex_lock(&lock);
    for (int i = 0; i < device_count; i++)
        unplug(&devices[i], -1);
    device_count = 0;
    callback = NULL;
    pthread_mutex_unlock(&lock);
}

int SY_getDeviceInfo(int device_number, DeviceInfo *info)
{
    pthread_mutex_lock(&lock);
    Device *device = find_device(device_number);
    if (device)
        *info = device->info;
    pthread_mutex_unlock(&lock);
    return device != NULL;
}

/* The program lets go of the device: it is ignored until it is unplugged. A dongle lets go of
   its Bluetooth devices. */
int SY_disconnect(DeviceInfo *info)
{
    pthread_mutex_lock(&lock);
    Device *device = find_device(info->deviceNumber);
    if (device && device->kind == KIND_DONGLE) {
        device->scan_until_ms = 0;
        for (int i = 0; i < device_count; i++)
            if (devices[i].kind == KIND_BT && &devices[devices[i].dongle] == device)
                unplug(&devices[i], -1);
    } else if (device && device->fd >= 0) {
        unplug(device, -1);
        device->held_off = 1;
    }
    pthread_mutex_unlock(&lock);
    return device != NULL;
}

/* The Bluetooth device with this number behind this dongle. */
static Device *find_bt(int dongle_number, uint32_t instr_number)
{
    Device *dongle = find_device(dongle_number);
    for (int i = 0; dongle && i < device_count; i++)
        if (devices[i].kind == KIND_BT && &devices[devices[i].dongle] == dongle && devices[i].adv.instrNumber == instr_number)
            return &devices[i];
    return NULL;
}

int SY_sendCmdWithDefineEndTrame(BSTR command, DeviceInfo *info, BSTR end_frame, int instr_number)
{
    char text[FRAME_MAX];
    int written = 0;
    (void)instr_number;
    read_bstr(command, text, sizeof text - 1);
    strcat(text, "\r");
    pthread_mutex_lock(&lock);
    Device *device = instr_number >= 0 ? find_bt(info->deviceNumber, (uint32_t)instr_number) : find_device(info->deviceNumber);
    if (device && device->fd >= 0) {
        read_bstr(end_frame, device->end_frame, sizeof device->end_frame);
        written = write(device->fd, text, strlen(text)) == (ssize_t)strlen(text);
        device->awaiting_reply = 1;
        if (strcmp(text, "SVR1\r") == 0 || strcmp(text, "SVR0\r") == 0)
            device->pushes = text[3] == '1';
    }
    pthread_mutex_unlock(&lock);
    return written;
}

int SY_runAScanForTime(int time, int dongle_number)
{
    pthread_mutex_lock(&lock);
    Device *dongle = find_device(dongle_number);
    if (dongle && dongle->kind == KIND_DONGLE) {
        for (int i = 0; i < device_count; i++)
            if (devices[i].kind == KIND_BT && &devices[devices[i].dongle] == dongle)
                devices[i].found = 0;
        if (!dongle->scan_until_ms)
            report("", 0, dongle, SCAN_START);
        dongle->scan_until_ms = now_ms() + (time > 0 ? time : DEFAULT_SCAN_MS);
    }
    pthread_mutex_unlock(&lock);
    return dongle != NULL;
}

int SY_stopScan(int dongle_number)
{
    pthread_mutex_lock(&lock);
    Device *dongle = find_device(dongle_number);
    if (dongle && dongle->kind == KIND_DONGLE)
        stop_scan(dongle);
    pthread_mutex_unlock(&lock);
    return dongle != NULL;
}

/* Connects a device the dongle found, while it is in range and the dongle has room. */
int SY_connectInstr(int dongle_number, uint32_t instr_number, uint32_t write_handle)
{
    int connected = 0;
    pthread_mutex_lock(&lock);
    Device *device = find_bt(dongle_number, instr_number);
    if (device && device->fd < 0 && connected_count(device->dongle) < devices[device->dongle].capacity
        && open_path(device)) {
        device->adv.writeHandle = write_handle ? write_handle : 0x20 + instr_number;
        refresh_adv(device);
        connected = 1;
    }
    if (device)
        report("", 0, device, connected ? CONNECT_SUCCESS : CONNECT_FAIL);
    pthread_mutex_unlock(&lock);
    return connected;
}

/* Disconnects a device; with a reset it is no longer paired with the dongle. */
int SY_disconnectInstr(int dongle_number, uint32_t instr_number, int with_reset)
{
    pthread_mutex_lock(&lock);
    Device *device = find_bt(dongle_number, instr_number);
    if (device && device->fd >= 0) {
        if (with_reset)
            device->paired = 0;
        unplug(device, DESIRED_DISCONNECT);
        refresh_adv(device);
    }
    pthread_mutex_unlock(&lock);
    return device != NULL;
}

/* The i-th device of the dongle that matches: found by the scan, or connected. */
static Device *nth_bt(int dongle_number, uint32_t index, int connected)
{
    Device *dongle = find_device(dongle_number);
    uint32_t seen = 0;
    for (int i = 0; dongle && i < device_count; i++) {
        Device *device = &devices[i];
        if (device->kind == KIND_BT && &devices[device->dongle] == dongle
            && (connected ? device->fd >= 0 : device->found) && seen++ == index)
            return device;
    }
    return NULL;
}

static uint32_t count_bt(int dongle_number, int connected)
{
    uint32_t count = 0;
    pthread_mutex_lock(&lock);
    while (nth_bt(dongle_number, count, connected))
        count++;
    pthread_mutex_unlock(&lock);
    return count;
}

static int get_bt(int dongle_number, uint32_t index, int connected, BTInstrumentAdv *adv)
{
    pthread_mutex_lock(&lock);
    Device *device = nth_bt(dongle_number, index, connected);
    if (device) {
        refresh_adv(device);
        *adv = device->adv;
    }
    pthread_mutex_unlock(&lock);
    return device != NULL;
}

uint32_t SY_getNumberInstrFound(int dongle_number) { return count_bt(dongle_number, 0); }
uint32_t SY_getNumberInstrConnectedByDongle(int dongle_number) { return count_bt(dongle_number, 1); }

int SY_getFoundBTInstrAdv(int dongle_number, uint32_t index, BTInstrumentAdv *adv)
{
    return get_bt(dongle_number, index, 0, adv);
}

int SY_getBTInstrAdvFromDongle(int dongle_number, uint32_t index, BTInstrumentAdv *adv)
{
    return get_bt(dongle_number, index, 1, adv);
}

/* The MACs paired with the dongle, joined by ';'. */
BSTR SY_getPairedDeviceFromDongle(int dongle_number)
{
    char list[MAX_DEVICES * 64] = "";
    pthread_mutex_lock(&lock);
    Device *dongle = find_device(dongle_number);
    for (int i = 0; dongle && i < device_count; i++) {
        if (devices[i].kind == KIND_BT && &devices[devices[i].dongle] == dongle && devices[i].paired) {
            strcat(list, devices[i].id);
            strcat(list, ";");
        }
    }
    pthread_mutex_unlock(&lock);
    return text_bstr(list);
}

/* Forgets every pairing and disconnects every device of the dongle. */
int SY_resetDongle(int dongle_number)
{
    pthread_mutex_lock(&lock);
    Device *dongle = find_device(dongle_number);
    for (int i = 0; dongle && i < device_count; i++) {
        if (devices[i].kind == KIND_BT && &devices[devices[i].dongle] == dongle) {
            devices[i].paired = 0;
            if (devices[i].fd >= 0)
                unplug(&devices[i], DESIRED_DISCONNECT);
        }
    }
    pthread_mutex_unlock(&lock);
    return dongle != NULL;
}

int SY_changeDeviceAdvertisementName(BSTR name, int dongle_number, uint32_t instr_number)
{
    char text[64];
    read_bstr(name, text, sizeof text);
    pthread_mutex_lock(&lock);
    Device *device = find_bt(dongle_number, instr_number);
    if (device)
        device->adv.nameAdv = text_bstr(text);
    pthread_mutex_unlock(&lock);
    return device != NULL;
}
