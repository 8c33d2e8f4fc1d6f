// Shared by the stand-ins of the removed OpenCV 2.x C functions: the cvLoad stand-in calls this
// for a cascade XML file (top node type_id "opencv-haar-classifier" or "opencv-cascade-classifier").
#pragma once

// Loads a Haar cascade (4.x or old 2.x format) into a cv::CascadeClassifier. Returns a
// CvHaarClassifierCascade* whose 2.x header is filled (flags = CV_HAAR_MAGIC_VAL, count,
// orig_window_size), or NULL when the file is no cascade. Released by cvReleaseHaarClassifierCascade.
void* compatLoadHaarCascade(const char* filename);
