using System;
using System.Collections.Generic;
using GeneXus.Application;
namespace GeneXus.Programs.genexussecuritycommon
{
   // Texts of the error codes. A text with %1, %2 is a template that the caller fills with
   // StringUtil.Format; an unknown code gives "".
   public class gxdomaingamerrormessages
   {
      private static Dictionary<long, string> domain = new Dictionary<long, string>();

      static gxdomaingamerrormessages ()
      {
         domain[1] = "No connection was given and the connection file does not hold exactly one connection.";
         domain[2] = "The repository was not found or its data is no longer valid.";
         domain[3] = "The authentication type is not valid for this repository.";
         domain[5] = "The user could not be identified.";
         domain[6] = "The user login is empty.";
         domain[7] = "The external account did not return the required user data.";
         domain[8] = "The activation key has expired.";
         domain[9] = "The user is not active.";
         domain[10] = "The user is blocked.";
         domain[11] = "The user name or password is not correct.";
         domain[12] = "The external authentication service could not be called or gave an empty reply.";
         domain[13] = "The session was not found.";
         domain[14] = "There is no valid session.";
         domain[16] = "The session token is not valid.";
         domain[17] = "The user has no access to this repository.";
         domain[18] = "The user was not found.";
         domain[21] = "The session is not active.";
         domain[22] = "The anonymous user of the repository was not found.";
         domain[23] = "The password must be changed.";
         domain[24] = "The password has expired.";
         domain[25] = "The session has ended.";
         domain[27] = "The user name must have at least %1 characters.";
         domain[30] = "The connection was not found.";
         domain[31] = "The connection type is not valid.";
         domain[32] = "The connection user %1 is not valid.";
         domain[33] = "The password of the connection user %1 is not correct.";
         domain[34] = "The connection user %1 has no access to the repository.";
         domain[35] = "The authentication type is missing or unknown.";
         domain[38] = "The version of the external web service is not supported.";
         domain[40] = "The external authentication failed.";
         domain[46] = "The name space is required.";
         domain[48] = "The action is not supported.";
         domain[49] = "A user with this name already exists for the authentication type.";
         domain[53] = "The name space is not valid for this repository.";
         domain[60] = "%1 is required.";
         domain[62] = "The e-mail address is not valid.";
         domain[63] = "The e-mail is required.";
         domain[64] = "The password is required.";
         domain[65] = "The first name is required.";
         domain[66] = "The last name is required.";
         domain[67] = "The gender is required.";
         domain[69] = "The phone is required.";
         domain[70] = "The address is required.";
         domain[71] = "The city is required.";
         domain[72] = "The state is required.";
         domain[74] = "The post code is required.";
         domain[75] = "The language is required.";
         domain[76] = "The time zone is required.";
         domain[77] = "The photo is required.";
         domain[78] = "The e-mail already belongs to another user.";
         domain[79] = "The user name is empty.";
         domain[84] = "The activation method is not valid.";
         domain[85] = "The user is already logged in.";
         domain[86] = "The cookie %1 could not be set (%2).";
         domain[91] = "The request to %1 failed: %2";
         domain[97] = "The request to %1 failed: %2";
         domain[98] = "The user of the remote server is not valid.";
         domain[100] = "The repository does not allow OAuth access.";
         domain[101] = "There is no external refresh token.";
         domain[102] = "The session has been revoked.";
         domain[103] = "The token has expired or is not valid.";
         domain[104] = "The user is empty or anonymous.";
         domain[112] = "The access token does not match the session.";
         domain[114] = "The access token is empty or not valid for this repository.";
         domain[116] = "The client secret is not valid.";
         domain[118] = "The user name is not valid.";
         domain[119] = "The session IP address has changed.";
         domain[121] = "The session does not belong to the user.";
         domain[122] = "The session could not be saved.";
         domain[125] = "The external id already belongs to another user.";
         domain[129] = "%1: the provider returned no access token.";
         domain[132] = "The user was not found.";
         domain[135] = "The session could not be loaded.";
         domain[141] = "The password must have at least %1 characters.";
         domain[142] = "The password must have at least %1 numeric characters.";
         domain[143] = "The password must have at least %1 upper case characters.";
         domain[144] = "The password must have at least %1 special characters.";
         domain[145] = "The new password must differ from the current one.";
         domain[146] = "The password was used before.";
         domain[160] = "The password was changed too recently.";
         domain[161] = "The user data is not complete.";
         domain[168] = "The token has been renewed too many times.";
         domain[174] = "The application was not found (%1).";
         domain[175] = "The security policy name is required.";
         domain[176] = "The role name is required.";
         domain[179] = "The connection name is required.";
         domain[200] = "The data was not found.";
         domain[202] = "The request to %1 failed: %2";
         domain[204] = "%1: the provider returned no access token.";
         domain[206] = "%1: the e-mail is not verified.";
         domain[208] = "The security policy was not found.";
         domain[213] = "The external token is already used by another session.";
         domain[230] = "The client %1 does not allow remote authentication.";
         domain[232] = "A scope is required.";
         domain[233] = "The scope for additional user data is not allowed.";
         domain[234] = "The scope for user roles is not allowed.";
         domain[235] = "None of the requested scopes is allowed.";
         domain[236] = "The client id is not valid.";
         domain[240] = "The authentication type %1 is not valid.";
         domain[241] = "The authentication type name is required.";
         domain[254] = "The user information URL is required.";
         domain[270] = "%1: the remote server returned an error (%2).";
         domain[272] = "%1: the remote server returned no access token.";
         domain[274] = "%1: the e-mail is not verified (%2).";
         domain[275] = "The server key is required to decrypt the reply.";
         domain[280] = "The request to %1 failed: %2";
         domain[282] = "%1: there is no access token.";
         domain[284] = "%1: the e-mail is not verified.";
         domain[301] = "The user %1 belongs to another name space.";
         domain[302] = "The user %1 already exists.";
         domain[337] = "The authentication master repository was not found.";
         domain[338] = "The repository uses an authentication master repository.";
         domain[350] = "The scope for the session initial properties is not allowed.";
         domain[351] = "The scope for the session application data is not allowed.";
         domain[352] = "The client %1 does not allow remote REST authentication.";
         domain[390] = "The connection key is required.";
         domain[392] = "The connection already exists.";
         domain[400] = "A one-time password is required.";
         domain[410] = "A second authentication factor is required.";
         domain[411] = "Two-factor authentication is not enabled for the user.";
         domain[412] = "The second factor cannot be continued for this session.";
         domain[420] = "The user is locked for one-time passwords.";
         domain[430] = "The one-time password step is not valid.";
         domain[431] = "The one-time password event failed.";
         domain[432] = "The one-time password event returned an unexpected reply: %1";
         domain[440] = "The one-time password event could not be run.";
         domain[441] = "The one-time password event returned no code.";
         domain[442] = "The one-time password event reply could not be read: %1";
         domain[445] = "The one-time password could not be sent.";
         domain[446] = "Sending the one-time password failed: %1";
         domain[450] = "The one-time password could not be validated.";
         domain[451] = "The one-time password validation reply could not be read: %1";
         domain[455] = "The one-time password is not valid.";
         domain[459] = "The one-time password has expired.";
         domain[472] = "The e-mail type is not supported.";
         domain[483] = "TOTP is not enabled for the user.";
         domain[501] = "The second authentication factor type is not valid.";
         domain[530] = "The state was not found.";
         domain[531] = "The state has expired.";
         domain[532] = "The state already exists.";
         domain[533] = "The state has expired.";
         domain[540] = "The token could not be created.";
         domain[602] = "The authentication type is not allowed for API key login.";
         domain[605] = "The application %1 does not allow API key login.";
         domain[609] = "The API key is not valid.";
      }

      public static string getDescription( IGxContext context ,
                                           long key )
      {
         string value;
         return domain.TryGetValue(key, out value) ? value : "" ;
      }

   }

}
