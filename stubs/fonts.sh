#!/bin/sh
# Stand-in for Windows' Arial: the code opens c:\windows\fonts\arial.ttf, c:\windows\fonts\arialbd.ttf
# and c:/windows/Fonts/arial.ttf from its working folder. This links them, in the current folder,
# to Debian's Liberation Sans (package fonts-liberation).
set -e
fonts=/usr/share/fonts/truetype/liberation
ln -sf "$fonts/LiberationSans-Regular.ttf" 'c:\windows\fonts\arial.ttf'
ln -sf "$fonts/LiberationSans-Bold.ttf" 'c:\windows\fonts\arialbd.ttf'
mkdir -p c:/windows/Fonts
ln -sf "$fonts/LiberationSans-Regular.ttf" c:/windows/Fonts/arial.ttf
