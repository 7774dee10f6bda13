// Device stand-in: the boot loader. A download is broadcast to every device of one type; the
// device holding the token answers. Each device keeps the packets by address and checks the
// image by its CRC (the image's last two bytes).
using System;
using System.Collections.Generic;
using System.Linq;
using MyHelper;

namespace BmsDevice
{
    public partial class Device
    {
        public ushort boot_ver = 0x0841;        // V1.1.1
        int token_type = -1;
        uint finish_tick;

        List<Node> of_type(int type)
        {
            return type == 2 ? bmus : new List<Node> { top };
        }

        static bool image_ok(Node n)
        {
            List<byte> image = n.image();
            return image.Count > 2 && DataHelper.crc16_calculate(image, false) == 0;
        }

        bool boot(BootSubCmd sub, int type, bool broadcast, Node node, List<byte> p, ref List<byte> reply)
        {
            bool answered = !broadcast;
            switch (sub)
            {
                case BootSubCmd.Reboot:
                    foreach (Node n in type == 2 ? bmus : new List<Node> { node })
                    {
                        reply.Add(n.addr);
                        DataHelper.write_array_by_lt(reply, reply.Count, boot_ver, 2);
                        DataHelper.write_array_by_lt(reply, reply.Count, n.settings.product, 2);
                        DataHelper.write_array_by_lt(reply, reply.Count, n.last_update, 4);
                    }
                    break;
                case BootSubCmd.Token:
                    token_type = type;
                    break;
                case BootSubCmd.Erase:
                    of_type(type).ForEach(n => n.flash.Clear());
                    answered = token_type == type;
                    break;
                case BootSubCmd.SndFrame:
                    // A packet sent again (its answer lost) lands on the same address.
                    foreach (Node n in of_type(type))
                    {
                        if (p.Count > 8 && DataHelper.crc16_calculate(p, false) == 0)
                            n.flash[(uint)DataHelper.read_array_by_lt(p, 0, 4)] = p.Skip(6).Take(p.Count - 8).ToList();
                    }
                    DataHelper.write_array_by_lt(reply, 0, (ulong)of_type(type)[0].flash.Count, 2);
                    answered = token_type == type;
                    break;
                case BootSubCmd.UpdateEnd:
                    if (p.Count >= 4)
                        finish_tick = (uint)DataHelper.read_array_by_lt(p, 0, 4);
                    break;
                case BootSubCmd.UpdateRes when type == 2:
                    uint mask = 0;
                    foreach (Node n in bmus.Where(image_ok))
                    {
                        mask |= 1u << n.addr;
                        n.last_update = finish_tick;
                    }
                    DataHelper.write_array_by_lt(reply, 0, mask, 4);
                    answered = true;
                    break;
                case BootSubCmd.UpdateRes when !broadcast:
                    if (!image_ok(node))
                        return false;
                    node.last_update = (uint)DataHelper.read_array_by_lt(p, 0, 4);
                    Console.WriteLine("BmsDevice: " + node.settings.product + " updated, image of " + node.image().Count + " bytes");
                    break;
                case BootSubCmd.Quit:
                    break;
                default:
                    answered = false;
                    break;
            }
            if (!answered)
                reply = null;
            return true;
        }
    }
}
