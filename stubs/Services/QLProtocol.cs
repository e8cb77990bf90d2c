// Stand-in for the vendored QL web-API client (QL.Protocol): the requests and answers the game uses.
using QL.Core;

namespace QL.Protocol
{
    public class ClientGetDownloadUrlRequest : IQLRequest<ClientGetDownloadUrlResponse>
    {
        string IQLRequest<ClientGetDownloadUrlResponse>.ApiName => "client/download-url";
        public long ZoneId;
    }

    public class ClientGetDownloadUrlResponse : QLResponse
    {
        public string OssUrl;
        public string PopularizeUrl;
        public string ClientConfigPkgMd5;
    }

    public class ClientGetGateConnectionRequest : IQLRequest<ClientGetGateConnectionResponse>
    {
        string IQLRequest<ClientGetGateConnectionResponse>.ApiName => "client/gate";
        public long ZoneId;
    }

    public class ClientGetGateConnectionResponse : QLResponse
    {
        public string Ip;
        public int Port;
    }

    public class ClientAnnouncementQueryRequest : IQLRequest<ClientAnnouncementQueryResponse>
    {
        string IQLRequest<ClientAnnouncementQueryResponse>.ApiName => "client/announcement";
        public long ZoneId;
        public string Language;
    }

    public class ClientAnnouncementQueryResponse : QLResponse
    {
        public string AnnouncementTitle;
        public string AnnouncementContent;
        public string AnnouncementCreateTime;
    }

    public class ClientAccountCheckExistRequest : IQLRequest<ClientAccountCheckExistResponse>
    {
        string IQLRequest<ClientAccountCheckExistResponse>.ApiName => "client/account/exist";
        public long ZoneId;
        public string Phone;
    }

    public class ClientAccountCheckExistResponse : QLResponse
    {
        public long IsExist;
    }

    public class ClientGetWechatOpenIdRequest : IQLRequest<ClientGetWechatOpenIdResponse>
    {
        string IQLRequest<ClientGetWechatOpenIdResponse>.ApiName => "client/wechat/openid";
        public long ZoneId;
        public string Code;
    }

    public class ClientGetWechatOpenIdResponse : QLResponse
    {
        public string OpenId;
    }

    public class ClientAccountRegisterRequest : IQLRequest<ClientAccountRegisterResponse>
    {
        string IQLRequest<ClientAccountRegisterResponse>.ApiName => "client/account/register";
        public long ZoneId;
        public string Phone;
        public string Password;
        public string SmsAppKey;
        public string SmsZone;
        public string SmsCode;
    }

    public class ClientAccountRegisterResponse : QLResponse
    {
        public string Token;
    }

    public class ClientAccountLoginRequest : IQLRequest<ClientAccountLoginResponse>
    {
        string IQLRequest<ClientAccountLoginResponse>.ApiName => "client/account/login";
        public long ZoneId;
        public string Phone;
        public string Password;
    }

    public class ClientAccountLoginResponse : QLResponse
    {
        public string Token;
    }

    public class ClientAccountForgotPasswordRequest : IQLRequest<ClientAccountForgotPasswordResponse>
    {
        string IQLRequest<ClientAccountForgotPasswordResponse>.ApiName => "client/account/forgot-password";
        public long ZoneId;
        public string Phone;
        public string Password;
        public string SmsAppKey;
        public string SmsZone;
        public string SmsCode;
    }

    public class ClientAccountForgotPasswordResponse : QLResponse
    {
    }
}
