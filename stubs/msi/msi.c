/* Stand-in for the Windows Installer service (msi.dll): lists as installed products the lines
 * of the text file named by BMSHMI_MSI_PRODUCTS (none when it is unset). Product i gets the
 * code {00000000-0000-0000-0000-00000000000i}; its ProductName is the line. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define NO_MORE_ITEMS 259
#define UNKNOWN_PRODUCT 1605

static int product_line(int index, char *out, size_t size)
{
    const char *path = getenv("BMSHMI_MSI_PRODUCTS");
    FILE *f = path ? fopen(path, "r") : NULL;
    int found = 0;
    char line[512];
    for (int i = 0; f && fgets(line, sizeof(line), f); )
    {
        line[strcspn(line, "\r\n")] = 0;
        if (line[0] == 0)
            continue;
        if (i++ == index)
        {
            snprintf(out, size, "%s", line);
            found = 1;
            break;
        }
    }
    if (f)
        fclose(f);
    return found;
}

int MsiEnumProducts(int index, char *product)
{
    char name[512];
    if (!product_line(index, name, sizeof(name)))
        return NO_MORE_ITEMS;
    sprintf(product, "{00000000-0000-0000-0000-%012d}", index);
    return 0;
}

int MsiGetProductInfo(const char *product, const char *property, char *value, int *size)
{
    const char *digits = strrchr(product, '-');
    char name[512];
    if (!digits || strcmp(property, "ProductName") != 0 || !product_line(atoi(digits + 1), name, sizeof(name)))
        return UNKNOWN_PRODUCT;
    snprintf(value, (size_t)*size, "%s", name);
    *size = (int)strlen(value);
    return 0;
}
