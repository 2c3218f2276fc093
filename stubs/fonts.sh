#!/bin/sh
# Stand-in for Windows' Arial: the PDF code opens c:\windows\fonts\arial.ttf, c:\windows\fonts\arialbd.ttf
# and c:/windows/Fonts/arial.ttf. The library checks the first two under their literal names and
# then opens them through MONO_IOMAP=all as c:/windows/fonts/..., so both forms are made. This links
# them, in the current folder, to Debian's Liberation Sans (package fonts-liberation).
set -e
fonts=/usr/share/fonts/truetype/liberation
mkdir -p c:/windows/fonts c:/windows/Fonts
for name in arial:Regular arialbd:Bold; do
    ln -sf "$fonts/LiberationSans-${name#*:}.ttf" "c:\\windows\\fonts\\${name%:*}.ttf"
    ln -sf "$fonts/LiberationSans-${name#*:}.ttf" "c:/windows/fonts/${name%:*}.ttf"
done
ln -sf "$fonts/LiberationSans-Regular.ttf" c:/windows/Fonts/arial.ttf
