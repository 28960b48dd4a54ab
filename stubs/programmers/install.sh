#!/bin/sh
# Puts the programmer stand-ins where the utility runs them, in folders of its working directory
# (the argument), and attaches a blank chip to each: an STM32 to the ST-LINK, an MSP430 to the
# MSP-FET and an XBee module on /dev/ttyS0.
here=$(cd "$(dirname "$0")" && pwd)
cd "$1" || exit 1
mkdir -p ST-LINK MSP430Flasher XBee
ln -sf "$here/st-link" ST-LINK/ST-LINK_CLI.exe
ln -sf "$here/msp430-flasher" MSP430Flasher/MSP430Flasher.exe
ln -sf "$here/xbee-loader" XBee/XBeeLoader.exe
touch ST-LINK/STM32.flash MSP430Flasher/MSP430.flash XBee/ttyS0.xbee
