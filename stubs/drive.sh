#!/usr/bin/env bash
# Stand-in for the GTA San Andreas install and the user's Downloads: lays them out, with small
# sample files, in the folder that stands in for drive C: (the first argument). The IMG archive
# models/gta3.img is made with the fastman92 IMG Console stand-in (the second argument).
set -e
drive=$1
downloads="$drive/Users/$(id -un)/Downloads"
game="$drive/Program Files/Rockstar Games/GTA San Andreas"
mkdir -p "$downloads/infernus" "$drive/Users/$(id -un)/Documents"
printf 'Infernus mod\r\nPut infernus.dff and infernus.txd into models\\gta3.img.\r\n' > "$downloads/readme.txt"
printf 'sample model' > "$downloads/infernus/infernus.dff"
printf 'sample textures' > "$downloads/infernus/infernus.txd"
mkdir -p "$game"/{anim,audio/{CONFIG,SFX,streams},CLEO/{CLEO_SAVES,CLEO_TEXT},movies,ReadMe,scripts,text} \
    "$game"/data/{Decision/{Imran,david,Craig,ChrisM,chris,andyd,Allowed},Icons,Paths,script} \
    "$game"/data/maps/{country,generic,interior,LA,leveldes,SF,vegas,veh_mods} "$game"/models/{coll,generic,grass,txd}
printf '# sample stream settings\r\nmemory 128\r\n' > "$game/stream.ini"
printf 'sample game program' > "$game/gta_sa.exe"
printf '# sample level data\r\nIDE DATA\\MAPS\\GENERIC.IDE\r\n' > "$game/data/gta.dat"
samples=$(mktemp -d)
printf 'sample bmx model' > "$samples/bmx.dff"
printf 'sample bmx textures' > "$samples/bmx.txd"
printf -- '-create "%s" "2"\n-importFromDirectory "%s"\n-close\n' "$game/models/gta3.img" "$samples" | mono "$2" > /dev/null
rm -r "$samples"
