/* Stand-in for EvlaNiaUtp.dll, the library that reaches Garleto devices attached over USB. The
 * devices are not rebuilt: this answers for the devices that a description file names
 * (EVLANIA_DEVICES); with none described, no device is ever found. What a device learns (the
 * firmware it was given) is kept in a state file beside the description, <description>.state.
 *
 * The description holds a [device] section per device, lines of "key = value":
 *   platform_id, serial, platform_name, firmware (the text), version (a.b.c), build, type
 *   (2 = HQIP), hardware, admin, password, web_port, telnet_port (on 127.0.0.1), console (1 for
 *   a serial console), reboot_seconds (how long it is gone after a firmware install, once it has
 *   written the image for WRITE_SECONDS), web (0 keeps its web manager off),
 *   wizard.<field> = value for a field of its wizard settings (FsFgtWizardSettingsInfo), and
 *   interface = <field>=<value>; ... for each network interface (FsFgtNetInterfaceInfo)
 * and a [registration] section with the registration service's lists:
 *   country = <code>|<name>   reseller = <country code>|<code>|<name>   region = <country code>|<name>|<text>
 * The state file holds a [device] section per device, keyed by its serial that comes first: its
 * firmware, password and, once saved, its configuration.
 * A firmware image starts with the header line: EVLANIA-IMAGE <platform id> <version> <build> */

#include <arpa/inet.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define NO_DEVICE 0xFFFFFFFFu
#define WM_USB_INTERFACE_CHANGE 0x8888
#define MAX_DEVICES 16
#define MAX_INTERFACES 16
#define WIZARD_SIZE 5784
#define INTERFACE_SIZE 920
#define WRITE_SECONDS 5     /* an installed device answers this long after the upload, then reboots */

typedef struct {
    uint32_t size, fs_ver, hw_ver, fw_ver;
    uint8_t fw_type; char reserved1[7];
    char platform_id[8], serial[20], platform_name[44], firmware[64];
    uint64_t sys_time; uint8_t tz; char reserved2[7]; uint64_t uptime, res_time[3];
    char reserved3[48];
} DeviceInfo;

typedef struct {
    uint32_t ClosedReason, UtpSessionNum, CliSessionNum, WebSessionNum;
    uint32_t UsbSendBytes, UsbRecvBytes, UsbSendBytesCount, UsbRecvBytesCount;
    uint32_t CliListenHostIndex, CliListenPort, WebListenHostIndex, WebListenPort;
    uint32_t TelnetListenHostIndex, TelnetListenPort, Reserved1, Reserved2;
    char MsgStr[960];
} DeviceStatus;

typedef struct {
    uint32_t id[4], todo[4], done[4];
    int32_t StatusCode; uint32_t PercentBar; int32_t reserved[2];
    char MsgStr[960];
} ProgressStatus;

typedef struct { uint8_t Major, Minor; uint16_t Build; uint8_t Patch; } ImageInfo;
typedef struct { int32_t Id, Code, Tag; uint32_t Flag; char Name[256], Text[256]; } ListItem;

typedef struct {
    int32_t RegType; char ContractNumber[32], AccountId[64], Password[64];
    int32_t ResellerCode; char ResellerName[128], FirstName[64], LastName[64], CompanyName[128],
        Title[128], Address[256], City[64], Region[64];
    int32_t CountryCode; char PostalCode[32], Phone[32], Fax[32], SerialNumber[64];
    int32_t RegResult; char RegMessage[2048];
} RegistrationInfo;

typedef void (*ProgressCallback)(ProgressStatus *);

typedef struct {
    char platform_id[8], serial[20], platform_name[44], firmware[64], admin[64], password[64];
    unsigned major, minor, patch, build, type, hardware;
    int web_port, telnet_port, console, reboot_seconds, web;
    char tty[20];           /* a console's pseudo-terminal, reported as its serial */
    uint32_t id;            /* the id it is open under, or NO_DEVICE */
    time_t back_at;         /* while it reboots: when it comes back */
    time_t gone_at;         /* after an install: when it has written the image and reboots */
    uint32_t sent, received;
    unsigned char wizard[WIZARD_SIZE];                          /* FsFgtWizardSettingsInfo */
    unsigned char interfaces[MAX_INTERFACES][INTERFACE_SIZE];   /* FsFgtNetInterfaceInfo */
    int interface_count, logged_on, saved;
} Device;

#define GONE(d) ((d)->back_at && time(NULL) >= (d)->gone_at)

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Device devices[MAX_DEVICES];
static int device_count, loaded;
static uint32_t next_id = 1;
static int main_window;
static ListItem countries[64], resellers[64], regions[64], listed[64];
static int country_count, reseller_count, region_count, listed_count;

/* ---- the description and the state file ---- */

static void copy(char *dst, size_t n, const char *src)
{
    snprintf(dst, n, "%s", src ? src : "");
}

#define COPY(dst, src) copy(dst, sizeof(dst), src)

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t')
        s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n'))
        *--e = 0;
    return s;
}

static const char wizard_layout[] =
    "OldPassword/64 NewPassword/64 TimeZone TimeZoneDstEnabled TimeZoneReserved/8 "
    "HighEndWizardEnabled HighEndWizardReserved1 HighEndWizardReserved2 "
    "HighEndWizardReserved3 MgmtInterface/32 MgmtMode/16 MgmtIp/40 MgmtMask/40 "
    "MgmtGateway/40 MgmtDns1/40 MgmtDns2/40 MgmtUsername/64 MgmtPassword/64 "
    "DedicatedMgmtAvailable DedicatedMgmtEnabled DedicatedMgmtInterface/32 "
    "DedicatedMgmtGateway/40 DedicatedMgmtDhcpServerEnabled DedicatedMgmtDhcpReserved "
    "DedicatedMgmtDhcpMask/40 DedicatedMgmtDhcpStartIp/40 DedicatedMgmtDhcpEndIp/40 "
    "WanTopology WanTopoReserved/12 AdslMode/16 AdslIp/40 AdslMask/40 AdslGateway/40 "
    "AdslDns1/40 AdslDns2/40 AdslUsername/64 AdslPassword/64 AdslMuxType/16 AdslVpi AdslVci "
    "AdslReserved1 AdslIsPrimary Wan1Interface/32 Wan1Mode/16 Wan1Ip/40 Wan1Mask/40 "
    "Wan1Gateway/40 Wan1Dns1/40 Wan1Dns2/40 Wan1Username/64 Wan1Password/64 Wan2Interface/32 "
    "Wan2Mode/16 Wan2Ip/40 Wan2Mask/40 Wan2Gateway/40 Wan2Dns1/40 Wan2Dns2/40 "
    "Wan2Username/64 Wan2Password/64 LoadBalanceMode LoadBalanceWan1Weight "
    "LoadBalanceWan2Weight LoadBalanceThreshold LoadBalanceReserve/16 ModemEnabled "
    "ModemReserved ModemMode/16 ModemAutoDetectEnabled ModemAutoDetectReserved "
    "ModemDetectStatus/32 ModemDetectInfo/128 ModemType/32 ModemVendorId ModemModelId "
    "ModemVendor/128 ModemModel/64 ModemPhone/32 ModemUsername/64 ModemPassword/64 "
    "ModemDns1/40 ModemDns2/40 LanInterface/32 LanIp/40 LanMask/40 LanDhcpEnabled "
    "LanDhcpReserved LanDhcpStartIp/40 LanDhcpEndIp/40 LanWifiBridged LanWifiEnabled "
    "LanWifiSsid/64 LanWifiRegion/64 LanWifiChannel/16 LanWifiNetworkMode/32 "
    "LanWifiSecurityMode/32 LanWifiPassPhrase/64 LanWifiIp/40 LanWifiMask/40 "
    "LanWifiDhcpEnabled LanWifiDhcpReserved LanWifiDhcpStartIp/40 LanWifiDhcpEndIp/40 "
    "WifiSupported WifiEnabled WifiInterface/32 WifiSsid/64 WifiRegion/64 WifiChannel/16 "
    "WifiNetworkMode/32 WifiSecurityMode/32 WifiPassPhrase/64 WifiIp/40 WifiMask/40 "
    "WifiDhcpEnabled WifiDhcpReserved WifiDhcpStartIp/40 WifiDhcpEndIp/40 AccsMode/16 "
    "AccsWeekdays/64 AccsTimeStart/8 AccsTimeEnd/8 AccpNatEnabled AccpReserved AccpAvEnabled "
    "AccpIpsEnabled AccpAsEnabled AccpWfEnabled AccpPcEnabled AccpAcEnabled Vsrv1Name/32 "
    "Vsrv1Ip/40 Vsrv1ExternalPort Vsrv1InternalPort Vsrv2Name/32 Vsrv2Ip/40 "
    "Vsrv2ExternalPort Vsrv2InternalPort Vsrv3Name/32 Vsrv3Ip/40 Vsrv3ExternalPort "
    "Vsrv3InternalPort Vsrv4Name/32 Vsrv4Ip/40 Vsrv4ExternalPort Vsrv4InternalPort "
    "Vsrv5Name/32 Vsrv5Ip/40 Vsrv5ExternalPort Vsrv5InternalPort SslvpnEnabled "
    "SslvpnReserved SslvpnWebEnabled SslvpnTunnelEnabled SslvpnBm1Name/32 SslvpnBm1Type/32 "
    "SslvpnBm1Address/128 SslvpnBm2Name/32 SslvpnBm2Type/32 SslvpnBm2Address/128 "
    "SslvpnBm3Name/32 SslvpnBm3Type/32 SslvpnBm3Address/128 SslvpnBm4Name/32 "
    "SslvpnBm4Type/32 SslvpnBm4Address/128 SslvpnBm5Name/32 SslvpnBm5Type/32 "
    "SslvpnBm5Address/128 SslvpnUsername1/40 SslvpnPassword1/40 SslvpnUsername2/40 "
    "SslvpnPassword2/40 SslvpnUsername3/40 SslvpnPassword3/40 SslvpnUsername4/40 "
    "SslvpnPassword4/40 SslvpnUsername5/40 SslvpnPassword5/40 IpsecEnabled IpsecReverved "
    "IpsecPresharedKey/64 IpsecInterface/32 WizUseChangedFlag WizPasswordChanged "
    "WizTimeZoneChanged WizAdslChanged WizWan1Changed WizWan2Changed WizLoadBalancingChanged "
    "WizModemChanged WizLanChanged WizWifiChanged WizAccsChanged WizAccpChanged "
    "WizVsrvChanged WizSslvpnChanged WizIpsecChanged WizRes1Changed ";
static const char interface_layout[] =
    "Name/32 Vdom/32 Alias/32 Type/16 Mode/16 Mac/40 Ip/40 Mask/40 AllowAccess/256 "
    "Description/128 EnableGateway/8 Username/64 Password/64 Gateway/40 Dns1/40 Dns2/40 "
    "AdslMuxType/16 AdslVpi AdslVci AdslReserved1 AdslIsPrimary ";

/* Steps to the next field of a layout, "Name/64" for a string of 64 bytes or "Name" for an int,
 * laid out in order with ints on 4-byte boundaries as the marshaller lays out the struct.
 * Returns 0 past the last field. */
static int next_field(const char **p, int *offset, char *name, int *size)
{
    int n = 0;
    while (**p == ' ')
        (*p)++;
    if (!**p)
        return 0;
    sscanf(*p, "%63[^/ ]%n", name, &n);
    *p += n;
    *size = **p == '/' ? (int)strtol(*p + 1, (char **)p, 10) : 0;
    if (!*size)
        *offset = (*offset + 3) & ~3;
    return 1;
}

/* The offset of a field, or -1; size is 0 for an int. */
static int find_field(const char *layout, const char *field, int *size)
{
    char name[64];
    int offset = 0;
    while (next_field(&layout, &offset, name, size)) {
        if (!strcmp(name, field))
            return offset;
        offset += *size ? *size : 4;
    }
    return -1;
}

static void set_value(unsigned char *record, const char *layout, const char *field, const char *value)
{
    int size, offset = find_field(layout, field, &size);
    int32_t number = (int32_t)strtol(value, NULL, 0);
    if (offset >= 0 && size)
        copy((char *)record + offset, size, value);
    else if (offset >= 0)
        memcpy(record + offset, &number, 4);
}

/* A string field's text, or "" when the layout has no such string. */
static const char *get_string(const unsigned char *record, const char *layout, const char *field)
{
    int size, offset = find_field(layout, field, &size);
    return offset >= 0 && size ? (const char *)record + offset : "";
}

/* Writes every field: "key<name> = value" lines, or "name=value; " pairs on one line. */
static void write_fields(FILE *fp, const char *key, const unsigned char *record, const char *layout, int pairs)
{
    char name[64];
    int offset = 0, size;
    int32_t number;
    while (next_field(&layout, &offset, name, &size)) {
        fprintf(fp, pairs ? "%s=" : "%s%s = ", pairs ? name : key, pairs ? "" : name);
        if (size) {
            fprintf(fp, "%.*s", size, (const char *)record + offset);
        } else {
            memcpy(&number, record + offset, 4);
            fprintf(fp, "%d", number);
        }
        fputs(pairs ? "; " : "\n", fp);
        offset += size ? size : 4;
    }
}

/* Reads "Name=wan1; Mode=dhcp; ..." into the device's next interface. */
static void add_interface(Device *d, char *value)
{
    char *pair, *eq, *save = NULL;
    unsigned char *record;
    if (d->interface_count >= MAX_INTERFACES)
        return;
    record = d->interfaces[d->interface_count++];
    memset(record, 0, INTERFACE_SIZE);
    for (pair = strtok_r(value, ";", &save); pair; pair = strtok_r(NULL, ";", &save)) {
        if ((eq = strchr(pair, '='))) {
            *eq = 0;
            set_value(record, interface_layout, trim(pair), trim(eq + 1));
        }
    }
}

static void set_version(Device *d, const char *v)
{
    d->major = d->minor = d->patch = 0;
    sscanf(v, "%u.%u.%u", &d->major, &d->minor, &d->patch);
}

static void set_field(Device *d, const char *key, const char *value)
{
    if (!strcmp(key, "platform_id")) COPY(d->platform_id, value);
    else if (!strcmp(key, "serial")) COPY(d->serial, value);
    else if (!strcmp(key, "platform_name")) COPY(d->platform_name, value);
    else if (!strcmp(key, "firmware")) COPY(d->firmware, value);
    else if (!strcmp(key, "version")) set_version(d, value);
    else if (!strcmp(key, "build")) d->build = strtoul(value, NULL, 10);
    else if (!strcmp(key, "type")) d->type = strtoul(value, NULL, 0);
    else if (!strcmp(key, "hardware")) d->hardware = strtoul(value, NULL, 0);
    else if (!strcmp(key, "admin")) COPY(d->admin, value);
    else if (!strcmp(key, "password")) COPY(d->password, value);
    else if (!strcmp(key, "web_port")) d->web_port = atoi(value);
    else if (!strcmp(key, "telnet_port")) d->telnet_port = atoi(value);
    else if (!strcmp(key, "console")) d->console = atoi(value);
    else if (!strcmp(key, "reboot_seconds")) d->reboot_seconds = atoi(value);
    else if (!strcmp(key, "web")) d->web = atoi(value);
    else if (!strncmp(key, "wizard.", 7)) set_value(d->wizard, wizard_layout, key + 7, value);
    else if (!strcmp(key, "saved")) d->saved = atoi(value);
}

static void add_item(ListItem *list, int *count, char *value, int fields)
{
    char *f[3] = { value, "", "" };
    ListItem *item;
    int i;
    if (*count >= 64)
        return;
    for (i = 1; i < fields && (f[i] = strchr(f[i - 1], '|')); i++)
        *f[i]++ = 0;
    if (i < fields)
        return;
    item = &list[(*count)++];
    memset(item, 0, sizeof *item);
    item->Tag = atoi(f[0]);             /* the country an entry belongs to */
    if (fields == 2) {
        item->Code = atoi(f[0]);
        COPY(item->Name, f[1]);
    } else if (list == resellers) {
        item->Code = atoi(f[1]);
        COPY(item->Name, f[2]);
    } else {
        COPY(item->Name, f[1]);
        COPY(item->Text, f[2]);
    }
    item->Id = *count - 1;
}

static Device *by_serial(const char *serial)
{
    int i;
    for (i = 0; i < device_count; i++)
        if (!strcmp(devices[i].serial, serial))
            return &devices[i];
    return NULL;
}

/* Reads a description (state = 0) or the state file over it (state = 1). */
static void read_file(const char *path, int state)
{
    char line[4096], *key, *value, *eq;
    Device *d = NULL;
    int section = 0;        /* 1 device, 2 registration */
    int interfaces = 0;     /* interfaces read in this section */
    FILE *fp = fopen(path, "r");
    if (!fp)
        return;
    while (fgets(line, sizeof line, fp)) {
        key = trim(line);
        if (!*key || *key == '#')
            continue;
        if (*key == '[') {
            section = !strcmp(key, "[device]") ? 1 : !strcmp(key, "[registration]") ? 2 : 0;
            d = NULL;
            interfaces = 0;
            if (section == 1 && !state && device_count < MAX_DEVICES) {
                d = &devices[device_count++];
                memset(d, 0, sizeof *d);
                d->id = NO_DEVICE;
                d->reboot_seconds = 30;
                d->web = 1;
            }
            continue;
        }
        if (!(eq = strchr(key, '=')))
            continue;
        *eq = 0;
        value = trim(eq + 1);
        key = trim(key);
        if (section == 1 && state && !d) {
            /* the serial comes first in a state section */
            if (!strcmp(key, "serial"))
                d = by_serial(value);
            continue;
        }
        if (section == 1 && d && !strcmp(key, "interface")) {
            /* the state's interfaces replace the described ones */
            if (state && !interfaces++)
                d->interface_count = 0;
            add_interface(d, value);
        } else if (section == 1 && d)
            set_field(d, key, value);
        else if (section == 2 && !strcmp(key, "country"))
            add_item(countries, &country_count, value, 2);
        else if (section == 2 && !strcmp(key, "reseller"))
            add_item(resellers, &reseller_count, value, 3);
        else if (section == 2 && !strcmp(key, "region"))
            add_item(regions, &region_count, value, 3);
    }
    fclose(fp);
}

static void state_path(char *out, size_t n)
{
    const char *desc = getenv("EVLANIA_DEVICES");
    snprintf(out, n, "%s.state", desc ? desc : "");
}

/* Writes what the devices learnt since they were described. */
static void save_state(void)
{
    char path[1024];
    int i;
    FILE *fp;
    state_path(path, sizeof path);
    if (!(fp = fopen(path, "w")))
        return;
    for (i = 0; i < device_count; i++) {
        Device *d = &devices[i];
        int k;
        fprintf(fp, "[device]\nserial = %s\nfirmware = %s\nversion = %u.%u.%u\nbuild = %u\npassword = %s\n",
                d->serial, d->firmware, d->major, d->minor, d->patch, d->build, d->password);
        if (d->saved) {
            fputs("saved = 1\n", fp);
            write_fields(fp, "wizard.", d->wizard, wizard_layout, 0);
            for (k = 0; k < d->interface_count; k++) {
                fputs("interface = ", fp);
                write_fields(fp, "", d->interfaces[k], interface_layout, 1);
                fputs("\n", fp);
            }
        }
        fputs("\n", fp);
    }
    fclose(fp);
}

static void start_services(void);

/* Reads the description that the setting names, anew whenever the setting names another one. */
static void load(void)
{
    static char loaded_path[1024];
    char path[1024];
    const char *desc = getenv("EVLANIA_DEVICES");
    if (loaded && !strcmp(loaded_path, desc ? desc : ""))
        return;
    loaded = 1;
    COPY(loaded_path, desc);
    device_count = country_count = reseller_count = region_count = 0;
    if (!desc || !*desc)
        return;
    read_file(desc, 0);
    state_path(path, sizeof path);
    read_file(path, 1);
    start_services();
}

static Device *by_id(uint32_t id)
{
    int i;
    for (i = 0; i < device_count; i++)
        if (devices[i].id == id && id != NO_DEVICE)
            return &devices[i];
    return NULL;
}

static uint32_t packed_version(const Device *d)
{
    return (d->major << 24) | ((d->minor & 0xFF) << 16) | (d->build & 0xFFFF);
}

/* ---- announcing a device to the main window ---- */

/* Posts a window message the way Mono's X11 driver reads one: a ClientMessage of the atom
 * _SWF_PostMessageAtom carrying handle, message, wParam and lParam. */
static void post_message(int hwnd, int message)
{
    struct {
        int type; unsigned long serial; int send_event; void *display;
        unsigned long window, message_type; int format; long l[5];
    } *event;
    long buffer[24] = { 0 };
    void *x11 = dlopen("libX11.so.6", RTLD_NOW), *display;
    void *(*open_display)(const char *);
    unsigned long (*intern_atom)(void *, const char *, int);
    int (*send_event)(void *, unsigned long, int, long, void *), (*flush)(void *), (*close_display)(void *);
    if (!x11 || !hwnd)
        return;
    open_display = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
    intern_atom = (unsigned long (*)(void *, const char *, int))dlsym(x11, "XInternAtom");
    send_event = (int (*)(void *, unsigned long, int, long, void *))dlsym(x11, "XSendEvent");
    flush = (int (*)(void *))dlsym(x11, "XFlush");
    close_display = (int (*)(void *))dlsym(x11, "XCloseDisplay");
    if (open_display && (display = open_display(NULL))) {
        event = (void *)buffer;
        event->type = 33;       /* ClientMessage */
        event->display = display;
        event->window = (unsigned long)(unsigned)hwnd;
        event->message_type = intern_atom(display, "_SWF_PostMessageAtom", 0);
        event->format = 32;
        event->l[0] = hwnd;
        event->l[1] = message;
        send_event(display, event->window, 0, 0, buffer);
        flush(display);
        close_display(display);
    }
    dlclose(x11);
}

/* Brings devices back once their reboot is over and announces them. */
static void *reboot_watch(void *arg)
{
    int i, back;
    (void)arg;
    for (;;) {
        sleep(1);
        back = 0;
        pthread_mutex_lock(&lock);
        for (i = 0; i < device_count; i++) {
            if (devices[i].back_at && time(NULL) >= devices[i].back_at) {
                devices[i].back_at = 0;
                devices[i].id = NO_DEVICE;
                devices[i].sent = devices[i].received = 0;
                back = 1;
            }
        }
        pthread_mutex_unlock(&lock);
        if (back)
            post_message(main_window, WM_USB_INTERFACE_CHANGE);
    }
    return NULL;
}

/* ---- the device's web manager and CLI: TCP on loopback, a console's on a pseudo-terminal ---- */

/* The device serving a web or CLI port, or a console's terminal, that is not gone; found with the
 * lock held, NULL with it released. */
static Device *serving(int port, int web, const char *tty)
{
    int i;
    pthread_mutex_lock(&lock);
    for (i = 0; i < device_count; i++) {
        Device *d = &devices[i];
        if (GONE(d))
            continue;
        if (tty ? d->console && !strcmp(d->tty, tty) : web ? d->web && d->web_port == port : d->telnet_port == port)
            return d;
    }
    pthread_mutex_unlock(&lock);
    return NULL;
}

static void send_text(int fd, Device *d, const char *text)
{
    size_t n = strlen(text);
    if (d)
        d->received += n;
    while (n > 0) {
        ssize_t k = write(fd, text, n);
        if (k <= 0)
            return;
        text += k;
        n -= k;
    }
}

/* Reads a line without its end; -1 when the other side is gone. */
static int read_line(int fd, char *line, size_t n)
{
    size_t len = 0;
    char c;
    for (;;) {
        if (read(fd, &c, 1) != 1)
            return -1;
        if (c == '\n')
            break;
        if (c != '\r' && len + 1 < n)
            line[len++] = c;
    }
    line[len] = 0;
    return (int)len;
}

static void interfaces_text(Device *d, char *out, size_t n, const char *format)
{
    int i, len = 0;
    out[0] = 0;
    for (i = 0; i < d->interface_count && len < (int)n; i++) {
        const unsigned char *ni = d->interfaces[i];
        len += snprintf(out + len, n - len, format, get_string(ni, interface_layout, "Name"),
                        get_string(ni, interface_layout, "Mode"), get_string(ni, interface_layout, "Ip"),
                        get_string(ni, interface_layout, "Mask"));
    }
}

/* A CLI session: the admin logs on, then each command line gets its answer. The device echoes
 * what it is sent, but for the password. */
static void cli_session(int fd, int port, const char *tty)
{
    char line[512], user[64] = "", text[8192], ifs[4096];
    int state = 0, len;     /* 0 user, 1 password, 2 logged on */
    Device *d;
    if (!(d = serving(port, 0, tty)))
        return;
    snprintf(text, sizeof text, "\r\n%s login: ", d->platform_id);
    send_text(fd, d, text);
    pthread_mutex_unlock(&lock);
    while ((len = read_line(fd, line, sizeof line)) >= 0) {
        if (!(d = serving(port, 0, tty)))
            return;
        d->sent += len + 1;
        if (state != 1)
            send_text(fd, d, line);
        send_text(fd, d, "\r\n");
        text[0] = 0;
        if (state == 0 && *line) {
            COPY(user, line);
            COPY(text, "Password: ");
            state = 1;
        } else if (state == 1) {
            state = !strcmp(user, d->admin) && !strcmp(line, d->password) ? 2 : 0;
            if (!state)
                snprintf(text, sizeof text, "Login incorrect\r\n\r\n%s login: ", d->platform_id);
        } else if (state == 0) {
            snprintf(text, sizeof text, "%s login: ", d->platform_id);
        } else if (!strcmp(line, "exit")) {
            pthread_mutex_unlock(&lock);
            return;
        } else if (!strcmp(line, "get system status")) {
            snprintf(text, sizeof text, "Version: %s %s\r\nSerial-Number: %s\r\nHostname: %s\r\n"
                     "Operation Mode: NAT\r\nSystem time: %s", d->platform_name, d->firmware,
                     d->serial, d->platform_id, ctime(&(time_t){ time(NULL) }));
            text[strlen(text) - 1] = 0;
            strcat(text, "\r\n");
        } else if (!strcmp(line, "get system interface")) {
            interfaces_text(d, ifs, sizeof ifs, "== [ %s ]\r\nmode: %s    ip: %s %s\r\n");
            COPY(text, ifs);
        } else if (!strcmp(line, "?") || !strcmp(line, "help")) {
            COPY(text, "get system status       show the system status\r\n"
                       "get system interface    show the network interfaces\r\n"
                       "exit                    end the session\r\n");
        } else if (*line) {
            COPY(text, "Unknown action 0\r\nCommand fail. Return code -61\r\n");
        }
        if (state == 2)
            snprintf(text + strlen(text), sizeof text - strlen(text), "%s # ", d->platform_id);
        send_text(fd, d, text);
        pthread_mutex_unlock(&lock);
    }
}

/* One HTTP request: the manager's pages, with a body so that their length is known. */
static void http_request(int fd, int port)
{
    char line[1024], path[512] = "/", body[8192], ifs[4096], head[256];
    const char *status = "200 OK";
    Device *d;
    int len = read_line(fd, line, sizeof line);
    if (len < 0 || sscanf(line, "%*s %511s", path) != 1)
        return;
    while (read_line(fd, head, sizeof head) > 0)
        ;
    path[strcspn(path, "?")] = 0;
    if (!(d = serving(port, 1, NULL)))
        return;
    d->sent += len;
    if (!strcmp(path, "/")) {
        interfaces_text(d, ifs, sizeof ifs, "<tr><td>%s</td><td>%s</td><td>%s / %s</td></tr>");
        snprintf(body, sizeof body, "<html><head><title>%s</title></head><body><h1>%s</h1>"
                 "<p>Serial number: %s</p><p>Firmware: %s</p><table>%s</table></body></html>",
                 d->platform_id, d->platform_name, d->serial, d->firmware, ifs);
    } else if (!strcmp(path, "/logout")) {
        COPY(body, "<html><body><p>You are logged out.</p></body></html>");
    } else if (!strcmp(path, "/p/simple/wizard/setup.html")) {
        snprintf(body, sizeof body, "<html><head><title>Setup Wizard</title></head><body>"
                 "<h1>Setup Wizard - %s</h1></body></html>", d->platform_id);
    } else if (!strcmp(path, "/system/jsconsole")) {
        snprintf(body, sizeof body, "<html><body><h1>CLI Console - %s</h1></body></html>", d->platform_id);
    } else {
        status = "404 Not Found";
        COPY(body, "<html><body><p>Not found.</p></body></html>");
    }
    snprintf(head, sizeof head, "HTTP/1.0 %s\r\nContent-Type: text/html\r\nContent-Length: %d\r\n"
             "Connection: close\r\n\r\n", status, (int)strlen(body));
    send_text(fd, d, head);
    send_text(fd, d, body);
    pthread_mutex_unlock(&lock);
}

typedef struct { int fd, port, web; char tty[20]; } Session;

static void *session_thread(void *arg)
{
    Session *s = arg;
    if (s->web)
        http_request(s->fd, s->port);
    else
        cli_session(s->fd, s->port, s->tty[0] ? s->tty : NULL);
    close(s->fd);
    free(s);
    return NULL;
}

static void start_session(int fd, int port, int web, const char *tty)
{
    pthread_t t;
    Session *s = calloc(1, sizeof *s);
    s->fd = fd;
    s->port = port;
    s->web = web;
    COPY(s->tty, tty);
    if (pthread_create(&t, NULL, session_thread, s) == 0)
        pthread_detach(t);
}

static void *listen_thread(void *arg)
{
    Session *s = arg;
    int fd;
    while ((fd = accept(s->fd, NULL, NULL)) >= 0)
        start_session(fd, s->port, s->web, "");
    return NULL;
}

/* Listens on 127.0.0.1:port, once for each port whatever the description says later. */
static void serve(int port, int web)
{
    static int ports[64], count;
    struct sockaddr_in addr;
    Session *s;
    pthread_t t;
    int i, fd, on = 1;
    for (i = 0; i < count; i++)
        if (ports[i] == port)
            return;
    if (port <= 0 || count >= 64 || (fd = socket(AF_INET, SOCK_STREAM, 0)) < 0)
        return;
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(port);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &on, sizeof on);
    if (bind(fd, (struct sockaddr *)&addr, sizeof addr) || listen(fd, 8)) {
        close(fd);
        return;
    }
    ports[count++] = port;
    s = calloc(1, sizeof *s);
    s->fd = fd;
    s->port = port;
    s->web = web;
    if (pthread_create(&t, NULL, listen_thread, s) == 0)
        pthread_detach(t);
}

/* A console's pseudo-terminal: its path stands for the serial port, and the device side runs a
 * CLI session on it for each line that comes after the last session ended. */
static void *console_thread(void *arg)
{
    Session *s = arg;
    char c;
    for (;;) {
        cli_session(s->fd, 0, s->tty);
        if (read(s->fd, &c, 1) != 1)
            sleep(1);
    }
    return NULL;
}

static void open_console(Device *d)
{
    struct termios raw;
    Session *s;
    pthread_t t;
    int master = posix_openpt(O_RDWR | O_NOCTTY), slave;
    if (master < 0 || grantpt(master) || unlockpt(master) || (slave = open(ptsname(master), O_RDWR | O_NOCTTY)) < 0)
        return;
    /* raw, and the slave kept open, so the device side reads only what the program sends */
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    COPY(d->tty, ptsname(master));
    s = calloc(1, sizeof *s);
    s->fd = master;
    COPY(s->tty, d->tty);
    if (pthread_create(&t, NULL, console_thread, s) == 0)
        pthread_detach(t);
}

static void start_services(void)
{
    int i;
    for (i = 0; i < device_count; i++) {
        serve(devices[i].web_port, 1);
        serve(devices[i].telnet_port, 0);
        if (devices[i].console)
            open_console(&devices[i]);
    }
}

/* ---- exports ---- */

int FsutpInitialize(int hwnd)
{
    static pthread_t watch;
    pthread_mutex_lock(&lock);
    main_window = hwnd;
    load();
    if (!watch)
        pthread_create(&watch, NULL, reboot_watch, NULL);
    pthread_mutex_unlock(&lock);
    return 0;
}

int FsutpRefreshDebugOptions(unsigned deviceId) { (void)deviceId; return 0; }
int FsutpIsFgtDeviceInterface(int pDBD) { (void)pDBD; return 0; }
int FsutpOnUsbDeviceRemoveComplete(void) { return 0; }
int FsutpIsFexpForDUT(void) { return 0; }
int FsutpOnMainWindowClosing(void) { return 0; }

/* Opens the next attached device that is not open yet. */
uint32_t FsutpDeviceOpen(void)
{
    uint32_t id = NO_DEVICE;
    int i;
    pthread_mutex_lock(&lock);
    load();
    for (i = 0; i < device_count && id == NO_DEVICE; i++) {
        if (devices[i].id == NO_DEVICE && !devices[i].back_at)
            id = devices[i].id = next_id++;
    }
    pthread_mutex_unlock(&lock);
    return id;
}

int FsutpDeviceInit(uint32_t id)
{
    int rc;
    pthread_mutex_lock(&lock);
    rc = by_id(id) ? 0 : -1;
    pthread_mutex_unlock(&lock);
    return rc;
}

int FsutpDeviceClose(uint32_t id)
{
    Device *d;
    pthread_mutex_lock(&lock);
    if ((d = by_id(id)) && !d->back_at)
        d->id = NO_DEVICE;
    pthread_mutex_unlock(&lock);
    return d ? 0 : -1;
}

/* Alive: the loopback ports and the byte counters. Gone (rebooting, or an old id): below 0. */
int FsutpDeviceGetStatus(uint32_t id, DeviceStatus *st)
{
    Device *d;
    int rc = -1;
    pthread_mutex_lock(&lock);
    if ((d = by_id(id)) && !GONE(d)) {
        st->ClosedReason = 0;
        st->WebListenHostIndex = st->TelnetListenHostIndex = st->CliListenHostIndex = 1;
        st->WebListenPort = d->web_port;
        st->TelnetListenPort = st->CliListenPort = d->telnet_port;
        st->UsbSendBytes = st->UsbSendBytesCount = d->sent;
        st->UsbRecvBytes = st->UsbRecvBytesCount = d->received;
        rc = 0;
    }
    pthread_mutex_unlock(&lock);
    return rc;
}

int FsutpDeviceGetDeviceInfo(uint32_t id, DeviceInfo *info)
{
    Device *d;
    memset(info, 0, sizeof *info);
    pthread_mutex_lock(&lock);
    if ((d = by_id(id))) {
        info->size = sizeof *info;
        info->hw_ver = d->hardware;
        info->fw_ver = packed_version(d);
        info->fw_type = (uint8_t)d->type;
        COPY(info->platform_id, d->platform_id);
        COPY(info->serial, d->console ? d->tty : d->serial);
        COPY(info->platform_name, d->platform_name);
        COPY(info->firmware, d->firmware);
        info->sys_time = time(NULL);
        d->received += sizeof *info;
    }
    pthread_mutex_unlock(&lock);
    return d ? 0 : -1;
}

static int device_flag(uint32_t id, int which, const char *arg)
{
    Device *d;
    int rc = 0;
    pthread_mutex_lock(&lock);
    if ((d = by_id(id))) {
        if (which == 0)
            rc = !strcmp(d->platform_id, arg);
        else if (which == 1)
            rc = (packed_version(d) >> 16) >= 0x0403;
        else
            rc = d->console != 0;
    }
    pthread_mutex_unlock(&lock);
    return rc;
}

int FsutpDeviceIsPlatformMatch(uint32_t id, const char *platform) { return device_flag(id, 0, platform); }
int FsutpDeviceIsGaldaviaOSv43orLater(uint32_t id) { return device_flag(id, 1, NULL); }
int FsutpDeviceIsSerialConsole(uint32_t id) { return device_flag(id, 2, NULL); }

/* ---- logon and configuration ---- */

int FsutpDeviceLogon(uint32_t id, const char *username, const char *password)
{
    Device *d;
    int rc = -1;
    pthread_mutex_lock(&lock);
    if ((d = by_id(id)) && !strcmp(d->admin, username) && !strcmp(d->password, password))
        rc = 0;
    if (d)
        d->logged_on = rc == 0;
    pthread_mutex_unlock(&lock);
    return rc;
}

int FsutpDeviceLogout(uint32_t id)
{
    Device *d;
    pthread_mutex_lock(&lock);
    if ((d = by_id(id)))
        d->logged_on = 0;
    pthread_mutex_unlock(&lock);
    return d ? 0 : -1;
}

/* The device of an id that is logged on, with the lock held; NULL (lock released) otherwise. */
static Device *logged_on(uint32_t id)
{
    Device *d;
    pthread_mutex_lock(&lock);
    if ((d = by_id(id)) && d->logged_on)
        return d;
    pthread_mutex_unlock(&lock);
    return NULL;
}

int FsutpDeviceLoadConfig(uint32_t id, uint32_t options)
{
    Device *d = logged_on(id);
    (void)options;
    if (!d)
        return -1;
    d->received += WIZARD_SIZE + d->interface_count * INTERFACE_SIZE;
    pthread_mutex_unlock(&lock);
    return 0;
}

int FsutpDeviceGetFgtWizardSettingsInfo(uint32_t id, unsigned char *info)
{
    Device *d = logged_on(id);
    memset(info, 0, WIZARD_SIZE);
    if (!d)
        return -1;
    memcpy(info, d->wizard, WIZARD_SIZE);
    pthread_mutex_unlock(&lock);
    return 0;
}

int FsutpDeviceSetFgtWizardSettingsInfo(uint32_t id, const unsigned char *info)
{
    Device *d = logged_on(id);
    if (!d)
        return -1;
    memcpy(d->wizard, info, WIZARD_SIZE);
    d->sent += WIZARD_SIZE;
    pthread_mutex_unlock(&lock);
    return 0;
}

int FsutpDeviceGetFgtNetInterfaceInfo(uint32_t id, uint32_t index, unsigned char *info)
{
    Device *d = logged_on(id);
    memset(info, 0, INTERFACE_SIZE);
    if (!d)
        return -1;
    if (index >= (uint32_t)d->interface_count) {
        pthread_mutex_unlock(&lock);
        return -1;
    }
    memcpy(info, d->interfaces[index], INTERFACE_SIZE);
    pthread_mutex_unlock(&lock);
    return 0;
}

static unsigned char *interface_named(Device *d, const char *name)
{
    int i;
    for (i = 0; i < d->interface_count; i++)
        if (*name && !strcmp(get_string(d->interfaces[i], interface_layout, "Name"), name))
            return d->interfaces[i];
    return NULL;
}

/* The address an interface holds now, for the interface named in info. */
int FsutpDeviceFgtQueryDynamicNetInterfaceInfo(uint32_t id, unsigned char *info)
{
    Device *d = logged_on(id);
    unsigned char *ni;
    char name[33];
    if (!d)
        return -1;
    COPY(name, get_string(info, interface_layout, "Name"));
    if ((ni = interface_named(d, name))) {
        set_value(info, interface_layout, "Ip", get_string(ni, interface_layout, "Ip"));
        set_value(info, interface_layout, "Mask", get_string(ni, interface_layout, "Mask"));
    }
    pthread_mutex_unlock(&lock);
    return ni ? 0 : -1;
}

/* Applies the wizard settings the device was given: each role's interface takes the role's
 * addressing, a new admin password replaces the old one, and all of it is kept in the state. */
int FsutpDeviceSaveConfig(uint32_t id, uint32_t options)
{
    static const char *roles[] = { "Mgmt", "Wan1", "Wan2", "Lan", "Wifi" };
    static const char *fields[] = { "Mode", "Ip", "Mask", "Gateway", "Dns1", "Dns2", "Username", "Password" };
    char key[64];
    unsigned char *ni;
    size_t r, f;
    int size;
    Device *d = logged_on(id);
    (void)options;
    if (!d)
        return -1;
    for (r = 0; r < sizeof roles / sizeof *roles; r++) {
        snprintf(key, sizeof key, "%sInterface", roles[r]);
        if (!(ni = interface_named(d, get_string(d->wizard, wizard_layout, key))))
            continue;
        for (f = 0; f < sizeof fields / sizeof *fields; f++) {
            snprintf(key, sizeof key, "%s%s", roles[r], fields[f]);
            if (find_field(wizard_layout, key, &size) >= 0)
                set_value(ni, interface_layout, fields[f], get_string(d->wizard, wizard_layout, key));
        }
    }
    if (*get_string(d->wizard, wizard_layout, "NewPassword"))
        COPY(d->password, get_string(d->wizard, wizard_layout, "NewPassword"));
    set_value(d->wizard, wizard_layout, "OldPassword", "");
    set_value(d->wizard, wizard_layout, "NewPassword", "");
    d->saved = 1;
    save_state();
    pthread_mutex_unlock(&lock);
    sleep(1);       /* the device commits its configuration */
    return 0;
}

/* Opens a file the way Windows does, taking '\\' as a separator too. */
static FILE *open_file(const char *path)
{
    char p[1024], *s;
    COPY(p, path);
    for (s = p; *s; s++)
        if (*s == '\\')
            *s = '/';
    return fopen(p, "rb");
}

/* Reads the stand-in header of an image: platform id, version and build. */
static int read_header(const char *path, char *platform, unsigned *major, unsigned *minor, unsigned *patch, unsigned *build)
{
    char line[256];
    FILE *fp = open_file(path);
    int ok;
    if (!fp)
        return -1;
    *patch = 0;
    ok = fgets(line, sizeof line, fp)
        && sscanf(line, "EVLANIA-IMAGE %7s %u.%u.%u %u", platform, major, minor, patch, build) == 5;
    fclose(fp);
    return ok ? 0 : -2;
}

int FsutpFosGetImageInfo(const char *path, ImageInfo *info)
{
    char platform[8];
    unsigned major, minor, patch, build;
    int rc = read_header(path, platform, &major, &minor, &patch, &build);
    if (rc == 0) {
        info->Major = (uint8_t)major;
        info->Minor = (uint8_t)minor;
        info->Patch = (uint8_t)patch;
        info->Build = (uint16_t)build;
    }
    return rc;
}

/* Sends the image to the device with progress; 0 when the device took it and reboots into it,
 * below 0 when the file can't be read, 1 when it is no image for this device. */
int FsutpDeviceUploadFirmware(uint32_t id, const char *path, uint32_t options, ProgressCallback cb, ProgressStatus *st)
{
    char platform[8], buf[4096];
    unsigned major, minor, patch, build;
    long total, done = 0;
    size_t k;
    Device *d;
    FILE *fp;
    int rc = read_header(path, platform, &major, &minor, &patch, &build);
    (void)options;
    pthread_mutex_lock(&lock);
    d = by_id(id);
    pthread_mutex_unlock(&lock);
    if (!d || rc == -1 || !(fp = open_file(path)))
        return -1;
    if (rc || major == 0 || strcmp(d->platform_id, platform)) {
        fclose(fp);
        return 1;
    }
    fseek(fp, 0, SEEK_END);
    total = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    while ((k = fread(buf, 1, total / 40 + 1 < (long)sizeof buf ? total / 40 + 1 : sizeof buf, fp)) > 0) {
        done += k;
        pthread_mutex_lock(&lock);
        d->sent += k;
        pthread_mutex_unlock(&lock);
        st->todo[0] = st->todo[1] = (uint32_t)total;
        st->done[0] = st->done[1] = (uint32_t)done;
        st->PercentBar = (uint32_t)(done * 100 / total);
        if (cb)
            cb(st);
        usleep(75000);
    }
    fclose(fp);
    pthread_mutex_lock(&lock);
    d->major = major; d->minor = minor; d->patch = patch; d->build = build;
    snprintf(d->firmware, sizeof d->firmware, "v%u.%u.%u,build%04u", major, minor, patch, build);
    d->gone_at = time(NULL) + WRITE_SECONDS;
    d->back_at = d->gone_at + d->reboot_seconds;
    save_state();
    pthread_mutex_unlock(&lock);
    return 0;
}

/* ---- the registration service's lists; registering itself is refused ---- */

static int list_of(ListItem *list, int count, int country)
{
    int i;
    pthread_mutex_lock(&lock);
    load();
    listed_count = 0;
    for (i = 0; i < count; i++)
        if (country < 0 || list[i].Tag == country)
            listed[listed_count++] = list[i];
    pthread_mutex_unlock(&lock);
    return listed_count;
}

static int listed_item(int index, ListItem *item)
{
    memset(item, 0, sizeof *item);
    if (index < 0 || index >= listed_count)
        return -1;
    *item = listed[index];
    return 0;
}

int FsutpFcaGetCountryList(void) { return list_of(countries, country_count, -1); }
int FsutpFcaGetCountry(int index, ListItem *item) { return listed_item(index, item); }
int FsutpFcaGetResellerList(int country) { return list_of(resellers, reseller_count, country); }
int FsutpFcaGetReseller(int index, ListItem *item) { return listed_item(index, item); }
int FsutpFcaGetRegionList(int country) { return list_of(regions, region_count, country); }
int FsutpFcaGetRegion(int index, ListItem *item) { return listed_item(index, item); }

/* Registration is an entitlement that only the maker's service grants: it is always refused. */
int FsutpFcaRegister(RegistrationInfo *info)
{
    info->RegResult = -1;
    COPY(info->RegMessage, "The registration service cannot be reached, so the device was not registered.");
    return -1;
}
