/*
 * Stand-in for the native licensing library that src/HostInfos2024/MyNativeMethods.cs imports
 * (built by build.sh as liblserv.so). It is not the vendor's library: no licence server answers
 * it, and its lock code is its own digest, not the vendor's code.
 *
 * It reads this machine's six locking criteria from Linux:
 *   0x04   disk id          "0x" and the hex of the root file system's id (statvfs f_fsid)
 *   0x08   host name        gethostname
 *   0x10   Ethernet         MAC of the first non-loopback interface in /sys/class/net
 *   0x800  hard disk serial /sys/block/<disk>/device/serial, empty when there is none
 *   0x1000 CPU info         the first processor's identity fields in /proc/cpuinfo
 *   0x2000 UUID             /sys/class/dmi/id/product_uuid, else /etc/machine-id
 * The lock code is a 64-bit FNV-1a digest of the selected bits and their values, so the same values
 * give the same code in get_machine_lock_code and get_machine_lock_code2.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/statvfs.h>
#include <unistd.h>

#define CRITERIA_COUNT 6
#define VALUE_SIZE 100

static const unsigned criteria_bits[CRITERIA_COUNT] = { 0x04, 0x08, 0x10, 0x800, 0x1000, 0x2000 };
static char machine_values[CRITERIA_COUNT][VALUE_SIZE];

/* First line of a file, trimmed; empty when the file cannot be read. */
static void read_first_line(const char *path, char *out)
{
    FILE *file = fopen(path, "r");
    out[0] = '\0';
    if (file == NULL)
        return;
    if (fgets(out, VALUE_SIZE, file) == NULL)
        out[0] = '\0';
    fclose(file);

    size_t length = strlen(out);
    while (length > 0 && isspace((unsigned char)out[length - 1]))
        out[--length] = '\0';
    size_t start = 0;
    while (isspace((unsigned char)out[start]))
        start++;
    memmove(out, out + start, length - start + 1);
}

static int skip_dot_entries(const struct dirent *entry)
{
    return entry->d_name[0] != '.';
}

static void read_disk_id(char *out)
{
    struct statvfs info;
    uint64_t fsid = 0;
    if (statvfs("/", &info) == 0)
        fsid = (uint64_t)info.f_fsid;
    snprintf(out, VALUE_SIZE, "0x%X", (unsigned)(fsid ^ (fsid >> 32)));
}

/* The first entry of a /sys folder, in name order, whose file holds a value that accept takes
   (after normalizing it in place); empty when none does. */
static void read_first_entry(const char *folder, const char *file, int (*accept)(const char *entry, char *value),
                             char *out)
{
    struct dirent **entries;
    int count = scandir(folder, &entries, skip_dot_entries, alphasort);
    out[0] = '\0';

    for (int i = 0; i < count; i++)
    {
        if (out[0] == '\0')
        {
            char path[300];
            snprintf(path, sizeof path, "%s/%s/%s", folder, entries[i]->d_name, file);
            read_first_line(path, out);
            if (!accept(entries[i]->d_name, out))
                out[0] = '\0';
        }
        free(entries[i]);
    }
    if (count >= 0)
        free(entries);
}

/* A non-loopback interface's MAC address, as 12 uppercase hex digits. */
static int accept_ethernet(const char *interface, char *address)
{
    size_t length = 0;
    if (strcmp(interface, "lo") == 0)
        return 0;
    for (const char *c = address; *c; c++)
        if (isxdigit((unsigned char)*c))
            address[length++] = (char)toupper((unsigned char)*c);
    address[length] = '\0';
    return length == 12;
}

static int accept_any(const char *entry, char *value)
{
    (void)entry; (void)value;
    return 1;
}

static void read_cpu_info(char *out)
{
    /* x86 processors give the first four fields, ARM ones the last four. */
    static const char *keys[] = { "vendor_id", "cpu family", "model", "stepping",
                                  "CPU implementer", "CPU variant", "CPU part", "CPU revision" };
    char line[512], field[VALUE_SIZE];
    FILE *file = fopen("/proc/cpuinfo", "r");
    out[0] = '\0';
    if (file == NULL)
        return;

    /* Only the first processor's block: it ends at the first blank line. */
    while (fgets(line, sizeof line, file) != NULL && line[0] != '\n')
    {
        for (int k = 0; k < 8; k++)
        {
            size_t key_length = strlen(keys[k]);
            const char *rest = line + key_length;
            if (strncmp(line, keys[k], key_length) != 0)
                continue;
            rest += strspn(rest, " \t");
            if (*rest == ':' && sscanf(rest + 1, " %99[^\n]", field) == 1)
            {
                size_t used = strlen(out);
                snprintf(out + used, VALUE_SIZE - used, "%s%s", used > 0 ? "-" : "", field);
            }
        }
    }
    fclose(file);
}

static void read_uuid(char *out)
{
    read_first_line("/sys/class/dmi/id/product_uuid", out);
    if (out[0] == '\0')
        read_first_line("/etc/machine-id", out);
}

static int criteria_index(unsigned bit)
{
    for (int i = 0; i < CRITERIA_COUNT; i++)
        if (criteria_bits[i] == bit)
            return i;
    return -1;
}

static uint64_t digest_add(uint64_t hash, const void *data, size_t size)
{
    const unsigned char *bytes = data;
    for (size_t i = 0; i < size; i++)
    {
        hash ^= bytes[i];
        hash *= 0x100000001B3ULL;
    }
    return hash;
}

/* Keeps the bits of selector_in whose value is not empty and writes the digest of them. */
static int lock_code(const char *const values[CRITERIA_COUNT], unsigned selector_in, unsigned *selector_out,
                     char *code, int code_size)
{
    uint64_t hash = 0xCBF29CE484222325ULL;
    *selector_out = 0;

    for (int i = 0; i < CRITERIA_COUNT; i++)
    {
        if ((selector_in & criteria_bits[i]) && values[i] != NULL && values[i][0] != '\0')
        {
            *selector_out |= criteria_bits[i];
            hash = digest_add(hash, &criteria_bits[i], sizeof criteria_bits[i]);
            hash = digest_add(hash, values[i], strlen(values[i]) + 1);
        }
    }

    /* The caller reads the buffer whatever the status, so it always holds a string. */
    if (code_size > 0)
        code[0] = '\0';
    if (code_size < 17)
        return 1;
    snprintf(code, (size_t)code_size, "%016llX", (unsigned long long)hash);
    return 0;
}

int initialize(int nb_args, int start_server, int float_flag, int address_flag, const char *address,
               int *server_error_code)
{
    (void)nb_args; (void)start_server; (void)float_flag; (void)address_flag; (void)address;
    /* No licence server answers this stand-in. */
    *server_error_code = 1;
    return 0;
}

int initialize_machine_id(void)
{
    read_disk_id(machine_values[0]);
    if (gethostname(machine_values[1], VALUE_SIZE) != 0)
        machine_values[1][0] = '\0';
    machine_values[1][VALUE_SIZE - 1] = '\0';
    read_first_entry("/sys/class/net", "address", accept_ethernet, machine_values[2]);
    read_first_entry("/sys/block", "device/serial", accept_any, machine_values[3]);
    read_cpu_info(machine_values[4]);
    read_uuid(machine_values[5]);
    return 0;
}

int get_machine_id_value(unsigned lock_criteria, char *value, int value_size)
{
    int index = criteria_index(lock_criteria);
    /* The caller reads the buffer whatever the status, so it always holds a string. */
    if (value_size > 0)
        value[0] = '\0';
    if (index < 0 || machine_values[index][0] == '\0' || (int)strlen(machine_values[index]) >= value_size)
        return 1;
    strcpy(value, machine_values[index]);
    return 0;
}

int get_machine_lock_code(unsigned lock_selector_in, unsigned *lock_selector_out, char *lock_code_out,
                          int lock_code_size)
{
    const char *values[CRITERIA_COUNT];
    for (int i = 0; i < CRITERIA_COUNT; i++)
        values[i] = machine_values[i];
    return lock_code(values, lock_selector_in, lock_selector_out, lock_code_out, lock_code_size);
}

int get_machine_lock_code2(unsigned lock_selector_in, unsigned *lock_selector_out, char *lock_code_out,
                           int lock_code_size, unsigned disk_id, const char *host_name, const char *ethernet,
                           const char *hd_serial, const char *cpu_info, const char *uuid)
{
    char disk_id_text[VALUE_SIZE];
    snprintf(disk_id_text, sizeof disk_id_text, "0x%X", disk_id);
    const char *values[CRITERIA_COUNT] = { disk_id_text, host_name, ethernet, hd_serial, cpu_info, uuid };
    return lock_code(values, lock_selector_in, lock_selector_out, lock_code_out, lock_code_size);
}
