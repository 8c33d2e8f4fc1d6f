// Stands in for the OpenCV 2.x C functions that Debian's OpenCV 4.6 no longer exports.
#include <opencv2/core/core_c.h>
