// Part of the stand-in for the game's server: the lobby's mail and login gift, answered from the player's record.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    partial class Session
    {
        const sbyte MailUnread = 1;
        const sbyte MailRead = 2;
        const sbyte MailFetched = 3;    // read, and its items (if any) fetched
        const sbyte RemoveRead = 2;     // MailRemoveReq.remove_type of the panel's "删除已读"

        bool OnLobbyMail(INetProtocol proto)
        {
            switch (proto)
            {
                case CLPFDfdL_MailQueryAllIdsReq _:
                    // newest first, as the client puts an arriving mail in front
                    int[] ids = player.Mails.Select(m => m.id).Reverse().ToArray();
                    Send(new CLPFDfdL_MailQueryAllIdsAck { len = ids.Length, array = ids });
                    return true;
                case CLPFDfdL_MailBatchQueryContentReq query:
                    var found = query.array.Select(FindMail).Where(m => m != null).ToArray();
                    int[] invalid = query.array.Where(id => FindMail(id) == null).ToArray();
                    Send(new CLPFDfdL_MailBatchQueryContentAck { result_len = found.Length, result_array = found, invalid_len = invalid.Length, invalid_array = invalid });
                    return true;
                case CLPFDfdL_MailAccessReq access:
                    var read = FindMail(access.mail_id);
                    if (read != null && read.state == MailUnread)
                    {
                        read.state = read.item_len > 0 ? MailRead : MailFetched;
                    }
                    Console.WriteLine("game: user {0} read mail {1}", player.UserId, access.mail_id);
                    Send(new CLPFDfdL_MailAccessAck { has_unread_mail = HasUnreadMail() });
                    return true;
                case CLPFDfdL_MailFetchItemReq fetch:
                    FetchMail(fetch.mail_id);
                    return true;
                case CLPFDfdL_MailRemoveReq remove:
                    RemoveMails(remove);
                    return true;
                case CLPFDfdL_FirstPackageFetchReq gift:
                    FetchLoginGift(gift.bet);
                    return true;
            }
            return false;
        }

        CLPFDfdL_MailInfo FindMail(int id)
        {
            return player.Mails.Find(m => m.id == id);
        }

        sbyte HasUnreadMail()
        {
            return (sbyte)(player.Mails.Any(m => m.state == MailUnread) ? 1 : 0);
        }

        // A mail's items once: refused (-1) for a mail that is gone, has none, or was fetched.
        void FetchMail(int id)
        {
            var mail = FindMail(id);
            if (mail == null || mail.item_len == 0 || mail.state == MailFetched)
            {
                Console.WriteLine("game: user {0} fetch from mail {1} refused", player.UserId, id);
                Send(new CLPFDfdL_MailFetchItemAck { errcode = -1, has_unread_mail = HasUnreadMail() });
                return;
            }
            mail.state = MailFetched;
            Give(mail.items);
            Console.WriteLine("game: user {0} fetched the items of mail {1}", player.UserId, id);
            Send(new CLPFDfdL_MailFetchItemAck { has_unread_mail = HasUnreadMail(), item_len = mail.item_len, items = mail.items });
        }

        // "删除已读" removes the mails read and done with; one read but still holding its items stays until fetched.
        void RemoveMails(CLPFDfdL_MailRemoveReq req)
        {
            if (req.remove_type != RemoveRead)
            {
                Console.WriteLine("game: mail remove type {0} is not one the client sends, refused", req.remove_type);
                Send(new CLPFDfdL_MailRemoveAck { errcode = -1, has_unread_mail = HasUnreadMail() });
                return;
            }
            int[] removed = player.Mails.Where(m => m.state == MailFetched).Select(m => m.id).ToArray();
            player.Mails.RemoveAll(m => m.state == MailFetched);
            Console.WriteLine("game: user {0} removed {1} read mails", player.UserId, removed.Length);
            Send(new CLPFDfdL_MailRemoveAck { has_unread_mail = HasUnreadMail(), removed_len = removed.Length, removed_ids = removed });
        }

        // The login gift (TGame's FirstPackage), once per player; bet 1 is the double reward after the ad.
        void FetchLoginGift(sbyte bet)
        {
            if (player.FetchedFirstPackage)
            {
                Console.WriteLine("game: user {0} login gift already fetched, refused", player.UserId);
                Send(new CLPFDfdL_FirstPackageFetchAck { errcode = -1 });
                return;
            }
            player.FetchedFirstPackage = true;
            int times = bet == 1 ? 2 : 1;
            var items = TGameHelper.GetRow(1).FirstPackage.Select(r => new CLPFDfdL_ItemInfo
            {
                item_id = (int)r[0],
                item_sub_id = (int)r[1],
                item_count = (long)r[2] * times,
            }).ToArray();
            Give(items);
            Console.WriteLine("game: user {0} fetched the login gift, bet {1}", player.UserId, bet);
            Send(new CLPFDfdL_FirstPackageFetchAck { item_len = items.Length, items = items });
        }

        // Adds items to the record and sends their new values by the notices the client reads (Change).
        void Give(CLPFDfdL_ItemInfo[] items)
        {
            foreach (var item in items)
            {
                Change(item.item_id, item.item_sub_id, item.item_count);
            }
        }
    }
}
