/* Stand-in for Garleto cameras on the network. Cameras are devices and are not rebuilt: this
 * answers their OEM UDP protocol (search, user auth, network query, HTTP info query, network
 * config) on the multicast group 234.2.2.9:14675 for the cameras a description file names, and
 * applies a network config to its own state. The group is fixed, so run it only inside a private
 * network namespace (see README).
 *
 * Usage: evlania-camera <description>. The description holds a [camera] section per camera, lines
 * of "key = value": name, mac, model, firmware, company, admin, password, mode (static, dhcp or
 * pppoe), ip, mask, gateway, dns1, dns2, pppoe_user, pppoe_password, http, http_port, https,
 * https_port. */

#include <arpa/inet.h>
#include <netinet/in.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>

#define GROUP "234.2.2.9"
#define PORT 14675
#define MAX_CAMERAS 16

enum { SEARCH = 110, AUTH = 113, QUERY = 115, CONFIG = 117, HTTP_INFO = 123 };
enum { SEARCH_OK = 1, AUTH_FAIL = 2, AUTH_OK = 3, CONFIG_OK = 7, CONFIG_FAIL = 8 };

typedef struct {
    char name[128], mac[18], model[16], firmware[65], company[32], admin[30], password[30];
    char ip[16], mask[16], gateway[16], dns1[16], dns2[16], pppoe_user[30], pppoe_password[30];
    unsigned mode, http, http_port, https, https_port;     /* mode: 0 static, 1 DHCP, 2 PPPoE */
} Camera;

static Camera cameras[MAX_CAMERAS];
static int camera_count;

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t')
        s++;
    e = s + strlen(s);
    while (e > s && strchr(" \t\r\n", e[-1]))
        *--e = 0;
    return s;
}

#define COPY(dst, src) snprintf(dst, sizeof(dst), "%s", src)

static void set_field(Camera *c, const char *key, const char *value)
{
    if (!strcmp(key, "name")) COPY(c->name, value);
    else if (!strcmp(key, "mac")) COPY(c->mac, value);
    else if (!strcmp(key, "model")) COPY(c->model, value);
    else if (!strcmp(key, "firmware")) COPY(c->firmware, value);
    else if (!strcmp(key, "company")) COPY(c->company, value);
    else if (!strcmp(key, "admin")) COPY(c->admin, value);
    else if (!strcmp(key, "password")) COPY(c->password, value);
    else if (!strcmp(key, "mode")) c->mode = !strcmp(value, "static") ? 0 : !strcmp(value, "pppoe") ? 2 : 1;
    else if (!strcmp(key, "ip")) COPY(c->ip, value);
    else if (!strcmp(key, "mask")) COPY(c->mask, value);
    else if (!strcmp(key, "gateway")) COPY(c->gateway, value);
    else if (!strcmp(key, "dns1")) COPY(c->dns1, value);
    else if (!strcmp(key, "dns2")) COPY(c->dns2, value);
    else if (!strcmp(key, "pppoe_user")) COPY(c->pppoe_user, value);
    else if (!strcmp(key, "pppoe_password")) COPY(c->pppoe_password, value);
    else if (!strcmp(key, "http")) c->http = atoi(value);
    else if (!strcmp(key, "http_port")) c->http_port = atoi(value);
    else if (!strcmp(key, "https")) c->https = atoi(value);
    else if (!strcmp(key, "https_port")) c->https_port = atoi(value);
}

static int read_description(const char *path)
{
    char line[512], *key, *eq;
    Camera *c = NULL;
    FILE *fp = fopen(path, "r");
    if (!fp)
        return -1;
    while (fgets(line, sizeof line, fp)) {
        key = trim(line);
        if (!strcmp(key, "[camera]") && camera_count < MAX_CAMERAS) {
            c = &cameras[camera_count++];
            memset(c, 0, sizeof *c);
            c->mode = 1;
        } else if (c && *key != '#' && (eq = strchr(key, '='))) {
            *eq = 0;
            set_field(c, trim(key), trim(eq + 1));
        }
    }
    fclose(fp);
    return 0;
}

/* ---- packets: little-endian numbers, NUL-padded strings ---- */

static void put_str(unsigned char *p, int offset, const char *s, int size)
{
    memcpy(p + offset, s, strnlen(s, size - 1));
}

static void put_u16(unsigned char *p, int offset, unsigned v)
{
    p[offset] = v & 0xFF;
    p[offset + 1] = (v >> 8) & 0xFF;
}

static void put_u32(unsigned char *p, int offset, unsigned v)
{
    put_u16(p, offset, v & 0xFFFF);
    put_u16(p, offset + 2, v >> 16);
}

static unsigned get_u32(const unsigned char *p, int offset)
{
    return p[offset] | p[offset + 1] << 8 | p[offset + 2] << 16 | (unsigned)p[offset + 3] << 24;
}

static void get_str(const unsigned char *p, int offset, int size, char *out)
{
    memcpy(out, p + offset, size);
    out[size - 1] = 0;
}

/* The common header of a camera's answer, and its result when it has one. */
static void header(unsigned char *p, const Camera *c, unsigned type, int result, const char *message)
{
    struct in_addr addr;
    put_str(p, 0, c->model, 15);
    put_u16(p, 16, type);
    put_str(p, 18, c->mac, 18);
    if (inet_aton(c->ip, &addr))
        memcpy(p + 39, &addr, 4);
    if (result >= 0) {
        put_u16(p, 64, result);
        put_str(p, 66, message, 126);
    }
}

static int answer(Camera *c, unsigned type, const unsigned char *req, unsigned char *p)
{
    char user[30], password[30], ip[32];
    switch (type) {
    case SEARCH:
        snprintf(ip, sizeof ip, "MyIP=%s", c->ip);
        header(p, c, SEARCH + 1, SEARCH_OK, ip);
        put_str(p, 322, c->mac, 32);
        put_str(p, 354, c->firmware, 65);
        put_str(p, 484, c->model, 65);
        put_str(p, 549, c->model, 65);
        put_str(p, 614, c->model, 16);
        put_str(p, 630, c->company, 32);
        put_u32(p, 792, 1);
        put_str(p, 796, c->name, 128);
        return 924;
    case AUTH:
        get_str(req, 68, 30, user);
        get_str(req, 98, 30, password);
        header(p, c, AUTH + 1, !strcmp(user, c->admin) && !strcmp(password, c->password) ? AUTH_OK : AUTH_FAIL, "");
        return 192;
    case QUERY:
        header(p, c, QUERY + 1, -1, "");
        put_u32(p, 64, c->mode);
        put_str(p, 68, c->ip, 16);
        put_str(p, 84, c->mask, 16);
        put_str(p, 100, c->gateway, 16);
        put_str(p, 116, c->dns1, 16);
        put_str(p, 132, c->dns2, 16);
        put_u32(p, 148, c->mode == 2);
        put_str(p, 152, c->pppoe_user, 30);
        put_str(p, 182, c->pppoe_password, 30);
        return 212;
    case HTTP_INFO:
        header(p, c, HTTP_INFO + 1, -1, "");
        put_u32(p, 64, c->http);
        put_u32(p, 68, c->http_port);
        put_u32(p, 72, c->https);
        put_u32(p, 76, c->https_port);
        return 80;
    case CONFIG:
        c->mode = get_u32(req, 64) <= 2 ? get_u32(req, 64) : 1;
        if (c->mode != 1) {
            get_str(req, 68, 16, c->ip);
            get_str(req, 84, 16, c->mask);
            get_str(req, 100, 16, c->gateway);
            get_str(req, 116, 16, c->dns1);
            get_str(req, 132, 16, c->dns2);
        }
        get_str(req, 152, 30, c->pppoe_user);
        get_str(req, 182, 30, c->pppoe_password);
        header(p, c, CONFIG + 1, CONFIG_OK, "");
        return 192;
    }
    return 0;
}

int main(int argc, char **argv)
{
    struct sockaddr_in addr, group;
    struct ip_mreq join;
    unsigned char req[2048], ack[1024];
    char mac[18];
    int fd, on = 1, i;
    ssize_t n;
    if (argc != 2 || read_description(argv[1])) {
        fprintf(stderr, "usage: %s <description>\n", argv[0]);
        return 2;
    }
    fd = socket(AF_INET, SOCK_DGRAM, 0);
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &on, sizeof on);
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(PORT);
    memset(&join, 0, sizeof join);
    inet_aton(GROUP, &join.imr_multiaddr);
    group = addr;
    group.sin_addr = join.imr_multiaddr;
    if (bind(fd, (struct sockaddr *)&addr, sizeof addr) || setsockopt(fd, IPPROTO_IP, IP_ADD_MEMBERSHIP, &join, sizeof join)) {
        perror("evlania-camera");
        return 1;
    }
    while ((n = recv(fd, req, sizeof req, 0)) >= 0) {
        unsigned type = req[16] | req[17] << 8;
        if (n < 64)
            continue;
        get_str(req, 18, 18, mac);
        for (i = 0; i < camera_count; i++) {
            int size;
            if (type != SEARCH && strcmp(mac, cameras[i].mac))
                continue;
            memset(ack, 0, sizeof ack);
            if ((size = answer(&cameras[i], type, req, ack)) > 0)
                sendto(fd, ack, size, 0, (struct sockaddr *)&group, sizeof group);
        }
    }
    return 0;
}
