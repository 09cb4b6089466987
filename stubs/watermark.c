/* Stand-in for garleto-watermark-win.exe, the DLP watermark tool that the watermark page runs.
 * It takes the same arguments: -v (a line per file), -f <file> or -d <directory>, -i <identifier>,
 * -l <level> (Critical, Private or Warning) and -o <output directory>. Each input file is written
 * into the output directory with a watermark record of the identifier and level appended. */

#include <dirent.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

static int usage(void)
{
    fputs("usage: garleto-watermark-win.exe [-v] (-f <file> | -d <directory>) -i <identifier>\n"
          "       -l <Critical|Private|Warning> -o <output directory>\n", stdout);
    return 2;
}

/* Writes path into outdir with the record appended; 0 when done. */
static int watermark(const char *path, const char *outdir, const char *identifier, const char *level, int verbose)
{
    char out[4096], buf[8192];
    const char *name = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
    FILE *in = fopen(path, "rb"), *fp;
    size_t n;
    snprintf(out, sizeof out, "%s/%s", outdir, name);
    if (!in || !(fp = fopen(out, "wb"))) {
        printf("Failed: '%s'\n", path);
        if (in)
            fclose(in);
        return 1;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        fwrite(buf, 1, n, fp);
    fprintf(fp, "\n[GARLETO-DLP-WATERMARK identifier=\"%s\" level=\"%s\"]\n", identifier, level);
    fclose(in);
    if (fclose(fp)) {
        printf("Failed: '%s'\n", path);
        return 1;
    }
    if (verbose)
        printf("Watermarked '%s' -> '%s'\n", path, out);
    return 0;
}

int main(int argc, char **argv)
{
    const char *file = NULL, *dir = NULL, *identifier = NULL, *level = NULL, *outdir = NULL;
    int verbose = 0, done = 0, failed = 0, i;
    struct stat st;
    for (i = 1; i < argc; i++) {
        const char **value = !strcmp(argv[i], "-f") ? &file : !strcmp(argv[i], "-d") ? &dir
            : !strcmp(argv[i], "-i") ? &identifier : !strcmp(argv[i], "-l") ? &level
            : !strcmp(argv[i], "-o") ? &outdir : NULL;
        if (!strcmp(argv[i], "-v"))
            verbose = 1;
        else if (!value || ++i >= argc)
            return usage();
        else
            *value = argv[i];
    }
    if (!file == !dir || !identifier || !*identifier || !outdir || !level
        || (strcasecmp(level, "Critical") && strcasecmp(level, "Private") && strcasecmp(level, "Warning")))
        return usage();
    if (stat(outdir, &st) || !S_ISDIR(st.st_mode)) {
        printf("Output directory '%s' not found.\n", outdir);
        return 1;
    }
    if (file) {
        failed += watermark(file, outdir, identifier, level, verbose);
        done += !failed;
    } else {
        char path[4096];
        struct dirent *e;
        DIR *dp = opendir(dir);
        if (!dp) {
            printf("Directory '%s' not found.\n", dir);
            return 1;
        }
        while ((e = readdir(dp))) {
            snprintf(path, sizeof path, "%s/%s", dir, e->d_name);
            if (stat(path, &st) || !S_ISREG(st.st_mode))
                continue;
            if (watermark(path, outdir, identifier, level, verbose))
                failed++;
            else
                done++;
        }
        closedir(dp);
    }
    printf("%d file(s) watermarked, %d failed.\n", done, failed);
    return failed ? 1 : 0;
}
