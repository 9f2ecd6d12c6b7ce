# Stand-in for the update server's content (nkUpdater): writes nkupdate12/packages.txt
# ("file@version" lines) and nkupdate12/packages/<file>.<version>.nkpak, each file compressed
# as raw deflate, as the updater's unzipFile reads it. Serve this folder with
#   python3 -m http.server --bind 127.0.0.1 8088
# Usage: make_packages.py [version]   (default 2)
import os, sys, zlib

version = int(sys.argv[1]) if len(sys.argv) > 1 else 2
here = os.path.dirname(os.path.abspath(__file__))
root = os.path.join(here, "nkupdate12")
os.makedirs(os.path.join(root, "packages"), exist_ok=True)

samples = {
    "readme.txt": "netKar PRO update %d\n" % version,
    # larger than 64 KB, so a download that stops after the first read shows
    "tracklist.txt": "".join("track %05d version %d\n" % (i, version) for i in range(6000)),
}
with open(os.path.join(root, "packages.txt"), "w") as listing:
    for name, text in samples.items():
        listing.write("%s@%d\n" % (name, version))
        packer = zlib.compressobj(9, zlib.DEFLATED, -15)
        data = packer.compress(text.encode()) + packer.flush()
        with open(os.path.join(root, "packages", "%s.%d.nkpak" % (name, version)), "wb") as f:
            f.write(data)
