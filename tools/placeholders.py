#!/usr/bin/env python3
"""Writes blank placeholder content (.xnb for MonoGame DesktopGL) for the art, sound and video the
game loads and the first commit does not hold: a 1x1 texture (white for the pixel sheets the code
tints, else clear), a tenth of a second of silence, and a video of two seconds with no picture (for
the stand-in in stubs/Video). ScreenManager's PixelSheet gets the texels its callers draw: (0,0) and
(1,0) white, (1,1) black, (1,2) dark red; the others clear. The HUD's red and green bars, drawn
through a source rectangle as wide as the value (health and special reach 120), are solid and 120x10.
An existing file is left as it is.

    python3 tools/placeholders.py Graphics/HUD/whitesquare Audio2/Hits/hit0 ...

The fonts are real: tools/*.spritefont, built from DejaVu Sans Bold with MonoGame's content builder:
    mgcb /platform:DesktopGL /outputDir:Content/Fonts /importer:FontDescriptionImporter
         /processor:FontDescriptionProcessor /build:tools/SpriteFont1.spritefont /build:tools/HudFont.spritefont
"""
import os, struct, sys

SOUNDS = ("Audio", "Audio2")
WHITE = ("whitesquare",)
VIDEOS = ("Sequence 01_2",)
CLEAR, WHITE_TEXEL, BLACK, DARK_RED = b"\0\0\0\0", b"\xff\xff\xff\xff", b"\0\0\0\xff", b"\x8b\0\0\xff"
BARS = {"lifebarred": b"\xff\0\0\xff", "lifebargreen": b"\0\xff\0\xff"}
BAR_WIDTH, BAR_HEIGHT = 120, 10
PIXELSHEET = ("pixelsheet", 2, 3, WHITE_TEXEL + WHITE_TEXEL + CLEAR + BLACK + CLEAR + DARK_RED)


def string(text):
    data = text.encode()
    return bytes([len(data)]) + data


def xnb(reader, body):
    head = bytes([1]) + string(reader if "," in reader else "Microsoft.Xna.Framework.Content." + reader) + struct.pack("<i", 0) + bytes([0, 1])
    content = head + body
    return b"XNBd" + bytes([5, 0]) + struct.pack("<I", 10 + len(content)) + content


def texture(width, height, pixels):
    return xnb("Texture2DReader", struct.pack("<iIIII", 0, width, height, 1, len(pixels)) + pixels)


def sound():
    rate, samples = 22050, 22
    fmt = struct.pack("<HHIIHHH", 1, 1, rate, rate * 2, 2, 16, 0)
    data = bytes(samples * 2)
    return xnb("SoundEffectReader", struct.pack("<I", len(fmt)) + fmt + struct.pack("<I", len(data)) + data
               + struct.pack("<iii", 0, samples, 1))


root = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "Content")
for name in sys.argv[1:]:
    path = os.path.join(root, name + ".xnb")
    if os.path.exists(path):
        continue
    os.makedirs(os.path.dirname(path), exist_ok=True)
    if os.path.basename(name) in VIDEOS:
        blob = xnb("Microsoft.Xna.Framework.Content.VideoReader, ValtaRa", struct.pack("<i", 2000))
    elif os.path.basename(name) == PIXELSHEET[0]:
        blob = texture(*PIXELSHEET[1:])
    elif os.path.basename(name) in BARS:
        blob = texture(BAR_WIDTH, BAR_HEIGHT, BARS[os.path.basename(name)] * BAR_WIDTH * BAR_HEIGHT)
    else:
        blob = sound() if name.split("/")[0] in SOUNDS else texture(1, 1, WHITE_TEXEL if os.path.basename(name) in WHITE else CLEAR)
    with open(path, "wb") as f:
        f.write(blob)
