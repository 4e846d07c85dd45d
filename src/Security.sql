-- Schema of the SQLite file that stands in for the SQL Server database: the tables and columns the
-- program's SQL names (the gam schema is the main database). Text columns compare as SQL Server does,
-- ignoring case and trailing blanks; booleans are 0/1; dates are text 'yyyy-MM-dd HH:mm:ss', the empty date 1753-01-01.
CREATE TABLE [Application] (
  [AppId] INTEGER,
  [RepId] INTEGER,
  [AppCliId] TEXT COLLATE SQLSERVER,
  [AppGUID] TEXT COLLATE SQLSERVER,
  [AppVer] TEXT COLLATE SQLSERVER,
  [AppName] TEXT COLLATE SQLSERVER,
  [AppDsc] TEXT COLLATE SQLSERVER,
  [AppComName] TEXT COLLATE SQLSERVER,
  [AppCopyright] TEXT COLLATE SQLSERVER,
  [AppParAppId] INTEGER,
  [AppBaseAppId] INTEGER,
  [AppRetMnuOptWithoutPrm] INTEGER,
  [AppAccessReqPrm] INTEGER,
  [AppOrder] INTEGER,
  [AppIsBaseApplication] INTEGER,
  [AppType] INTEGER,
  [AppCreDate] TEXT,
  [AppUpdDate] TEXT,
  [AppCliAutoRegAnomymousUser] INTEGER,
  [AppCliSecret] TEXT COLLATE SQLSERVER,
  [AppCliAccessUniqueByUser] INTEGER,
  [AppCliRevoked] TEXT,
  [AppCliAllowRemoteAuth] INTEGER,
  [AppCliAllowGetUserRoles] INTEGER,
  [AppCliAllowGetUserAdditionalDa] INTEGER,
  [AppCliLocalLoginURL] TEXT COLLATE SQLSERVER,
  [AppCliSiteURL] TEXT COLLATE SQLSERVER,
  [AppCliImageURL] TEXT COLLATE SQLSERVER,
  [AppCliEncKey] TEXT COLLATE SQLSERVER,
  [AppCreUser] TEXT COLLATE SQLSERVER,
  [AppUpdUser] TEXT COLLATE SQLSERVER
);
CREATE TABLE [ApplicationEnvironment] (
  [AppEnvId] INTEGER,
  [AppId] INTEGER,
  [RepId] INTEGER,
  [AppEnvGUID] TEXT COLLATE SQLSERVER,
  [AppEnvName] TEXT COLLATE SQLSERVER,
  [AppEnvSrvHttps] INTEGER,
  [AppEnvSrvHost] TEXT COLLATE SQLSERVER,
  [AppEnvSrvPort] INTEGER,
  [AppEnvSrvVirDir] TEXT COLLATE SQLSERVER,
  [AppEnvSrvPgmPac] TEXT COLLATE SQLSERVER,
  [AppEnvSrvPgmExt] TEXT COLLATE SQLSERVER
);
CREATE TABLE [ApplicationLng] (
  [RepId] INTEGER,
  [AppId] INTEGER,
  [AppLngId] TEXT COLLATE SQLSERVER,
  [AppNameLng] TEXT COLLATE SQLSERVER,
  [AppDscLng] TEXT COLLATE SQLSERVER
);
CREATE TABLE [ApplicationProp] (
  [RepId] INTEGER,
  [AppId] INTEGER,
  [AppPropToken] TEXT COLLATE SQLSERVER,
  [AppPropId] TEXT COLLATE SQLSERVER,
  [AppPropValue] TEXT COLLATE SQLSERVER
);
CREATE TABLE [ApplicationRole] (
  [RepId] INTEGER,
  [AppRoleAppId] TEXT COLLATE SQLSERVER,
  [AppRoleRoleId] INTEGER
);
CREATE TABLE [AppPermission] (
  [RepId] INTEGER,
  [AppId] INTEGER,
  [AppPrmGUID] TEXT COLLATE SQLSERVER,
  [AppPrmName] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [AppId], [AppPrmGUID])
);
CREATE TABLE [AuthenticationType] (
  [RepId] INTEGER,
  [AutTypeName] TEXT COLLATE SQLSERVER,
  [AutTypeType] TEXT COLLATE SQLSERVER,
  [AutTypeFunc] TEXT COLLATE SQLSERVER,
  [AutTypeIsEna] INTEGER,
  [AutTypeDsc] TEXT COLLATE SQLSERVER,
  [AutTypeCreDate] TEXT,
  [AutTypeCreUser] TEXT COLLATE SQLSERVER,
  [AutTypeUpdDate] TEXT,
  [AutTypeUpdUser] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [AutTypeName])
);
CREATE TABLE [AuthenticationTypeLng] (
  [RepId] INTEGER,
  [AutTypeName] TEXT COLLATE SQLSERVER,
  [AutTypeLngId] TEXT COLLATE SQLSERVER,
  [AutTypeNameLng] TEXT COLLATE SQLSERVER,
  [AutTypeDscLng] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [AutTypeName], [AutTypeLngId])
);
CREATE TABLE [AuthenticationTypeProp] (
  [RepId] INTEGER,
  [AutTypeName] TEXT COLLATE SQLSERVER,
  [AutTypePropId] TEXT COLLATE SQLSERVER,
  [AutTypePropToken] TEXT COLLATE SQLSERVER,
  [AutTypePropValue] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken])
);
CREATE TABLE [Country] (
  [CountryId] TEXT COLLATE SQLSERVER,
  [CountryName] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([CountryId])
);
CREATE TABLE [EventSuscription] (
  [RepId] INTEGER,
  [EveSusId] TEXT COLLATE SQLSERVER,
  [EveSusStatus] TEXT COLLATE SQLSERVER,
  [EveSusEntity] TEXT COLLATE SQLSERVER,
  [EveSusFileName] TEXT COLLATE SQLSERVER,
  [EveSusClassName] TEXT COLLATE SQLSERVER,
  [EveSusMethodName] TEXT COLLATE SQLSERVER,
  [EveSusDsc] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [EveSusId])
);
CREATE TABLE [LoginTmp] (
  [LoginTmpTokenState] TEXT COLLATE SQLSERVER,
  [LoginTmpDateTime] TEXT,
  [LoginTmpData] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([LoginTmpTokenState])
);
CREATE TABLE [OauthClientApp] (
  [CltId] TEXT COLLATE SQLSERVER,
  [CltAppId] TEXT COLLATE SQLSERVER,
  [RepId] INTEGER
);
CREATE TABLE [OauthGrantUserApp] (
  [RepId] INTEGER,
  [OGUserAppCode] TEXT COLLATE SQLSERVER,
  [UserGUID] TEXT COLLATE SQLSERVER,
  [OGUserAppUpdDate] TEXT,
  [OGUserAppUpdUser] TEXT COLLATE SQLSERVER,
  [OGUserAppRevokedDate] TEXT,
  [CltId] TEXT COLLATE SQLSERVER,
  [CltAppId] TEXT COLLATE SQLSERVER
);
CREATE TABLE [QuestionUser] (
  [RepId] INTEGER,
  [QstUserId] INTEGER,
  PRIMARY KEY ([RepId], [QstUserId])
);
CREATE TABLE [Repository] (
  [RepId] INTEGER,
  [RepDefAutTypeName] TEXT COLLATE SQLSERVER,
  [RepGUID] TEXT COLLATE SQLSERVER,
  [RepVer] TEXT COLLATE SQLSERVER,
  [RepUpg] TEXT COLLATE SQLSERVER,
  [RepNameSpace] TEXT COLLATE SQLSERVER,
  [RepName] TEXT COLLATE SQLSERVER,
  [RepDsc] TEXT COLLATE SQLSERVER,
  [RepUserIdentification] TEXT COLLATE SQLSERVER,
  [RepUserTimeToUnblock] INTEGER,
  [RepUserEmailUnique] INTEGER,
  [RepAllowOauthAccess] INTEGER,
  [RepGenAud] TEXT COLLATE SQLSERVER,
  [RepGenSesSta] TEXT COLLATE SQLSERVER,
  [RepUserActType] TEXT COLLATE SQLSERVER,
  [RepUserActTimeOut] INTEGER,
  [RepUserRemMeType] TEXT COLLATE SQLSERVER,
  [RepUserRemMeTimeOut] INTEGER,
  [RepUserRecPwdKeyTimeOut] INTEGER,
  [RepUserChrMinLog] INTEGER,
  [RepUserAttLogLockUser] INTEGER,
  [RepUserAttLogLockSession] INTEGER,
  [RepUserSessionCacheTimeout] INTEGER,
  [RepUserEmailSecAdm] TEXT COLLATE SQLSERVER,
  [RepCanRegUser] INTEGER,
  [RepGiveAnoSes] INTEGER,
  [RepKeepSesOnlyOriIP] INTEGER,
  [RepAnoUserGUID] TEXT COLLATE SQLSERVER,
  [RepDefRoleId] INTEGER,
  [RepDefSecPolId] INTEGER,
  [RepUserReqPwd] INTEGER,
  [RepUserReqEmail] INTEGER,
  [RepUserReqFirstName] INTEGER,
  [RepUserReqLastName] INTEGER,
  [RepUserReqBir] INTEGER,
  [RepUserReqGen] INTEGER,
  [RepUserReqPhone] INTEGER,
  [RepUserReqAddress] INTEGER,
  [RepUserReqCity] INTEGER,
  [RepUserReqState] INTEGER,
  [RepUserReqCountry] INTEGER,
  [RepUserReqPostCode] INTEGER,
  [RepUserReqLng] INTEGER,
  [RepUserReqTimeZone] INTEGER,
  [RepUserReqPhoto] INTEGER,
  [RepStatus] INTEGER,
  PRIMARY KEY ([RepId]),
  UNIQUE ([RepGUID])
);
CREATE TABLE [RepositoryConnection] (
  [RepId] INTEGER,
  [RepConName] TEXT COLLATE SQLSERVER,
  [RepConUser] TEXT COLLATE SQLSERVER,
  [RepConKey] TEXT COLLATE SQLSERVER,
  [RepConPwd] TEXT COLLATE SQLSERVER,
  [RepConLng] TEXT COLLATE SQLSERVER,
  [RepConSrvSpecify] INTEGER,
  [RepConChaExpire] INTEGER,
  [RepConChaDate] TEXT,
  [RepConChaSrv] TEXT COLLATE SQLSERVER,
  [RepConCha] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [RepConName])
);
CREATE TABLE [RepositoryNum] (
  [RepId] INTEGER,
  [RepNumId] TEXT COLLATE SQLSERVER,
  [RepNumLast] INTEGER,
  [RepNumDate] TEXT,
  PRIMARY KEY ([RepId], [RepNumId])
);
CREATE TABLE [RepositoryProp] (
  [RepId] INTEGER,
  [RepPropId] TEXT COLLATE SQLSERVER,
  [RepPropToken] TEXT COLLATE SQLSERVER,
  [RepPropVal] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [RepPropId], [RepPropToken])
);
CREATE TABLE [Role] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [RoleExtId] TEXT COLLATE SQLSERVER,
  [RoleSecPolId] INTEGER,
  [RoleGUID] TEXT COLLATE SQLSERVER,
  [RoleName] TEXT COLLATE SQLSERVER,
  [RoleCreDate] TEXT,
  [RoleCreUser] TEXT COLLATE SQLSERVER,
  [RoleUpdDate] TEXT,
  [RoleUpdUser] TEXT COLLATE SQLSERVER,
  [RoleDsc] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [RoleId])
);
CREATE TABLE [RoleAppPermission] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [AppId] TEXT COLLATE SQLSERVER,
  [AppPrmGUID] TEXT COLLATE SQLSERVER,
  [RoleAppPrmToken] TEXT COLLATE SQLSERVER
);
CREATE TABLE [RoleAppTypePermission] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [AppTypeId] TEXT COLLATE SQLSERVER,
  [AppTypePrmId] TEXT COLLATE SQLSERVER
);
CREATE TABLE [RoleLng] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [RoleLngId] TEXT COLLATE SQLSERVER,
  [RoleNameLng] TEXT COLLATE SQLSERVER,
  [RoleDscLng] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [RoleId], [RoleLngId])
);
CREATE TABLE [RoleMemRole] (
  [RepId] INTEGER,
  [RoleMemRoleParent] INTEGER,
  [RoleMemRoleChild] INTEGER
);
CREATE TABLE [RoleProp] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [RolePropId] TEXT COLLATE SQLSERVER,
  [RolePropToken] TEXT COLLATE SQLSERVER,
  [RolePropValue] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [RoleId], [RolePropId], [RolePropToken])
);
CREATE TABLE [SecurityPolicy] (
  [RepId] INTEGER,
  [SecPolId] INTEGER,
  [SecPolGUID] TEXT COLLATE SQLSERVER,
  [SecPolName] TEXT COLLATE SQLSERVER,
  [SecPolActSesPerUser] INTEGER,
  [SecPolSesTimeOut] INTEGER,
  [SecPolOauthTokenExpire] INTEGER,
  [SecPolOauthTokenMaxRenew] INTEGER,
  [SecPolPerChgPwd] INTEGER,
  [SecPolFrecMinChangePwd] INTEGER,
  [SecPolMinLenPwd] INTEGER,
  [SecPolAmoCharNumericPwd] INTEGER,
  [SecPolAmoCharUpperCasePwd] INTEGER,
  [SecPolAmoCharSpecialPwd] INTEGER,
  [SecPolAmoHisPwd] INTEGER,
  [SecPolCreDate] TEXT,
  [SecPolCreUser] TEXT COLLATE SQLSERVER,
  [SecPolUpdDate] TEXT,
  [SecPolUpdUser] TEXT COLLATE SQLSERVER,
  [SecPolOauthGrantExpire] INTEGER,
  [SecPolDsc] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [SecPolId])
);
CREATE TABLE [SecurityPolicyLng] (
  [RepId] INTEGER,
  [SecPolId] INTEGER,
  [SecPolLngId] TEXT COLLATE SQLSERVER,
  [SecPolNameLng] TEXT COLLATE SQLSERVER,
  [SecPolDscLng] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [SecPolId], [SecPolLngId])
);
CREATE TABLE [SecurityPolicyProp] (
  [RepId] INTEGER,
  [SecPolId] INTEGER,
  [SecPolPropId] TEXT COLLATE SQLSERVER,
  [SecPolPropToken] TEXT COLLATE SQLSERVER,
  [SecPolPropValue] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [SecPolId], [SecPolPropId], [SecPolPropToken])
);
CREATE TABLE [Session] (
  [RepId] INTEGER,
  [SesToken] TEXT COLLATE SQLSERVER,
  [SesOTPExpire] TEXT,
  [SesSts] TEXT COLLATE SQLSERVER,
  [UserGUID] TEXT COLLATE SQLSERVER,
  [SesAutTypeName] TEXT COLLATE SQLSERVER,
  [SesAppId] INTEGER,
  [SesType] INTEGER,
  [SesURL] TEXT COLLATE SQLSERVER,
  [SesIPAdd] TEXT COLLATE SQLSERVER,
  [SesDeviceId] TEXT COLLATE SQLSERVER,
  [BrwId] INTEGER,
  [OpeSysId] INTEGER,
  [SesLogAtt] INTEGER,
  [SesLogDate] TEXT,
  [SesTimeOut] INTEGER,
  [SesLogin] TEXT COLLATE SQLSERVER,
  [SesOauthScope] TEXT COLLATE SQLSERVER,
  [SesAppTokenExp] TEXT,
  [SesOauthTokenMaxRenew] INTEGER,
  [SesOauthTokenExpires] INTEGER,
  [SesEndDate] TEXT,
  [SesDate] TEXT,
  [SesOTP] TEXT COLLATE SQLSERVER,
  [SesReload] INTEGER,
  [SesLastAcc] TEXT,
  [SesEndedByOtherLogin] INTEGER,
  [SesIdToken] TEXT COLLATE SQLSERVER,
  [SesJson] TEXT COLLATE SQLSERVER,
  [SesExtTokenRefresh] TEXT COLLATE SQLSERVER,
  [SesExtTokenExpires] TEXT,
  [SesExtToken3] TEXT COLLATE SQLSERVER,
  [SesExtToken2] TEXT COLLATE SQLSERVER,
  [SesRefreshToken] TEXT COLLATE SQLSERVER,
  [SesExtToken] TEXT COLLATE SQLSERVER,
  [SesLastURL] TEXT COLLATE SQLSERVER,
  [SesSharedData] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [SesToken])
);
CREATE TABLE [SessionHistory] (
  [RepId] INTEGER,
  [SesHisToken] TEXT COLLATE SQLSERVER,
  [UserGUID] TEXT COLLATE SQLSERVER
);
CREATE TABLE [SessionLog] (
  [RepId] INTEGER,
  [SesToken] TEXT COLLATE SQLSERVER,
  [SesLogGuid] TEXT COLLATE SQLSERVER,
  [SesLogDetail] TEXT COLLATE SQLSERVER,
  [SesLogType] TEXT COLLATE SQLSERVER,
  [SesLogDateTime] TEXT,
  PRIMARY KEY ([RepId], [SesToken], [SesLogGuid])
);
CREATE TABLE [SessionLogAtt] (
  [RepId] INTEGER,
  [SesToken] TEXT COLLATE SQLSERVER,
  [SesAttUserLog] TEXT COLLATE SQLSERVER,
  [SesAttQtyLog] INTEGER,
  PRIMARY KEY ([RepId], [SesToken], [SesAttUserLog])
);
CREATE TABLE [SysConnectionConfig] (
  [SysConnCfgKey] TEXT COLLATE SQLSERVER,
  [SysConnCfgRep] TEXT COLLATE SQLSERVER,
  [SysConnCfgName] TEXT COLLATE SQLSERVER,
  [SysConnCfgUser] TEXT COLLATE SQLSERVER,
  [SysConnCfgPwd] TEXT COLLATE SQLSERVER,
  [SysConnCfgJson] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName])
);
CREATE TABLE [SysPar] (
  [SysParId] TEXT COLLATE SQLSERVER,
  [SysParVal] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([SysParId])
);
CREATE TABLE [TGAMSessions] (
  [RepId] INTEGER,
  [SesToken] TEXT COLLATE SQLSERVER,
  [SesType] TEXT COLLATE SQLSERVER,
  [SesSts] TEXT COLLATE SQLSERVER,
  [SesDate] TEXT COLLATE SQLSERVER,
  [SesExtToken] TEXT COLLATE SQLSERVER,
  [SesLogin] TEXT COLLATE SQLSERVER,
  [UserGUID] TEXT COLLATE SQLSERVER,
  [SesAutTypeName] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [SesToken])
);
CREATE TABLE [User] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [UserIsDlt] INTEGER,
  [UserExtId] TEXT COLLATE SQLSERVER,
  [UserAutTypeName] TEXT COLLATE SQLSERVER,
  [UserNameSpace] TEXT COLLATE SQLSERVER,
  [UserIsDevice] INTEGER,
  [UserEMail] TEXT COLLATE SQLSERVER,
  [UserName] TEXT COLLATE SQLSERVER,
  [UserEnableTwoFactorAuth] INTEGER,
  [UserTOTPEnable] INTEGER,
  [UserIsAct] INTEGER,
  [UserIsBlk] INTEGER,
  [UserBlkLastDate] TEXT,
  [UserFirstName] TEXT COLLATE SQLSERVER,
  [UserLastName] TEXT COLLATE SQLSERVER,
  [UserBirthday] TEXT,
  [UserGender] TEXT COLLATE SQLSERVER,
  [UserURLImage] TEXT COLLATE SQLSERVER,
  [UserURLProf] TEXT COLLATE SQLSERVER,
  [UserPhone] TEXT COLLATE SQLSERVER,
  [UserAddress] TEXT COLLATE SQLSERVER,
  [UserAddress2] TEXT COLLATE SQLSERVER,
  [UserCity] TEXT COLLATE SQLSERVER,
  [UserState] TEXT COLLATE SQLSERVER,
  [CountryId] TEXT COLLATE SQLSERVER,
  [UserPostCode] TEXT COLLATE SQLSERVER,
  [UserLngId] TEXT COLLATE SQLSERVER,
  [UserTimeZone] TEXT COLLATE SQLSERVER,
  [UserNotRcvInf] INTEGER,
  [UserActDate] TEXT,
  [UserNotChgPwd] INTEGER,
  [UserChgPwdNexLog] INTEGER,
  [UserPwdNevExp] INTEGER,
  [UserRecPwdKeyDailyNumber] INTEGER,
  [UserRecPwdKeyMonthNumber] INTEGER,
  [UserRecPwdKeyLastDate] TEXT,
  [UserDateLastChgPwd] TEXT,
  [UserDateLastAuth] TEXT,
  [UserOTPNumberLocked] INTEGER,
  [UserOTPLastLockedDate] TEXT,
  [UserOTPDailyNumberCodes] INTEGER,
  [UserOTPLastDateRequestCode] TEXT,
  [UserOTPFailedAttempts] INTEGER,
  [UserCreDate] TEXT,
  [UserCreUser] TEXT COLLATE SQLSERVER,
  [UserUpdDate] TEXT,
  [UserUpdUser] TEXT COLLATE SQLSERVER,
  [UserDataReqCompleteKey] TEXT COLLATE SQLSERVER,
  [UserDataReqComplete] INTEGER,
  [UserPwdEncryption] TEXT COLLATE SQLSERVER,
  [UserPwd] TEXT COLLATE SQLSERVER,
  [UserTOTPSecretKey] TEXT COLLATE SQLSERVER,
  [UserPhoto_GXI] TEXT COLLATE SQLSERVER,
  [UserLng] TEXT COLLATE SQLSERVER,
  [UserActKey] TEXT COLLATE SQLSERVER,
  [UserRecPwdKey] TEXT COLLATE SQLSERVER,
  [UserRecPwdKeyExp] TEXT,
  [UserFailedLoginAttempts] INTEGER,
  [UserLastFailedLoginAttempt] TEXT,
  [UserPhoto] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([UserGUID])
);
CREATE TABLE [UserApp] (
  [RepId] INTEGER,
  [UserGUID] TEXT COLLATE SQLSERVER,
  [UserAppAppId] INTEGER,
  [UserAppApiKeyStatus] TEXT COLLATE SQLSERVER,
  [UserAppApiKey] TEXT COLLATE SQLSERVER,
  [UserAppApiKeyExpirationDate] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([RepId], [UserGUID], [UserAppAppId])
);
CREATE TABLE [UserAppPermission] (
  [RepId] INTEGER,
  [UserGUID] TEXT COLLATE SQLSERVER,
  [AppId] INTEGER,
  [AppPrmGUID] TEXT COLLATE SQLSERVER,
  [UserAppPrmToken] TEXT COLLATE SQLSERVER
);
CREATE TABLE [UserAppProp] (
  [UserAppPropToken] TEXT COLLATE SQLSERVER,
  [UserAppPropId] TEXT COLLATE SQLSERVER,
  [UserAppAppId] INTEGER,
  [RepId] INTEGER,
  [UserGUID] TEXT COLLATE SQLSERVER,
  [UserAppPropValue] TEXT COLLATE SQLSERVER
);
CREATE TABLE [UserAtt] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [UserAttId] TEXT COLLATE SQLSERVER,
  [UserAttVal] TEXT COLLATE SQLSERVER,
  [UserAttIsMV] INTEGER,
  [UserAttToken] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([UserGUID], [UserAttId])
);
CREATE TABLE [UserAttMultiValue] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [UserAttId] TEXT COLLATE SQLSERVER,
  [UserAttMVId] TEXT COLLATE SQLSERVER,
  [UserAttMVVal] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([UserGUID], [UserAttId], [UserAttMVId])
);
CREATE TABLE [UserHisPwd] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [UserHisPwdDate] TEXT,
  [UserHisPwdPwd] TEXT COLLATE SQLSERVER
);
CREATE TABLE [UserMemAppRole] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [RepId] INTEGER,
  [UserMemAppRoleAppId] INTEGER,
  [UserMemAppRoleRoleId] INTEGER
);
CREATE TABLE [UserMemRole] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [RepId] INTEGER,
  [UserMemRoleRoleId] INTEGER,
  [UserMemRoleCreDate] TEXT,
  [UserMemRoleCreUser] TEXT COLLATE SQLSERVER,
  [UserMemRoleUpdDate] TEXT,
  [UserMemRoleUpdUser] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([UserGUID], [RepId], [UserMemRoleRoleId])
);
CREATE TABLE [UserMemRoleProp] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [RepId] INTEGER,
  [UserMemRoleRoleId] INTEGER,
  [UserMemRolePropId] TEXT COLLATE SQLSERVER,
  [UserMemRolePropToken] TEXT COLLATE SQLSERVER,
  [UserMemRolePropValue] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([UserGUID], [RepId], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken])
);
CREATE TABLE [UserProp] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [UserPropID] TEXT COLLATE SQLSERVER,
  [UserPropToken] TEXT COLLATE SQLSERVER,
  [UserPropValue] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([UserGUID], [UserPropID], [UserPropToken])
);
CREATE TABLE [UserRepository] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [RepId] INTEGER,
  [UserRepCreDate] TEXT,
  [UserRepRecPwdAns] TEXT COLLATE SQLSERVER,
  [UserRepMainRoleId] INTEGER,
  [UserRepSecPolId] INTEGER,
  [UserRepUpdDate] TEXT,
  [UserRepUpdUser] TEXT COLLATE SQLSERVER,
  [UserRepCreUser] TEXT COLLATE SQLSERVER,
  [UserRepQstUserId] INTEGER,
  PRIMARY KEY ([UserGUID], [RepId])
);
CREATE TABLE [UserRepositoryProp] (
  [UserGUID] TEXT COLLATE SQLSERVER,
  [RepId] INTEGER,
  [UserRepPropId] TEXT COLLATE SQLSERVER,
  [UserRepPropToken] TEXT COLLATE SQLSERVER,
  [UserRepPropValue] TEXT COLLATE SQLSERVER,
  PRIMARY KEY ([UserGUID], [RepId], [UserRepPropId], [UserRepPropToken])
);
-- The rows the start needs: the administration repository, its local authentication type and
-- security policy, its anonymous user and the administrator "admin" (password "admin123", stored
-- as the code's gamhash "sh5" makes it: Base64 of SHA-512 of the trimmed user GUID followed by the
-- password).
INSERT INTO [Repository] ([RepId], [RepGUID], [RepStatus], [RepVer], [RepUpg], [RepNameSpace], [RepName], [RepDsc],
  [RepDefAutTypeName], [RepUserIdentification], [RepUserTimeToUnblock], [RepUserEmailUnique], [RepAllowOauthAccess],
  [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut],
  [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession],
  [RepUserSessionCacheTimeout], [RepUserEmailSecAdm], [RepCanRegUser], [RepGiveAnoSes], [RepKeepSesOnlyOriIP],
  [RepAnoUserGUID], [RepDefRoleId], [RepDefSecPolId], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName],
  [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity],
  [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto])
VALUES (1, '92b783a2-2a50-4261-8ba7-684fb780967d', 1, '7c3e9a41d2b84f06a1e5c8d3b79f2064', 'e4b1f7a20c6d4953b8a2f1c07d5e3b96', 'gamadmin', 'GAM administration', 'Administration repository',
  'local', 'name', 30, 0, 0,
  'None', 'Minimum', 'A', 0, 'None', 30,
  60, 2, 10, 10,
  0, '', 0, 0, 0,
  '81cccf51-2228-45d0-9ab9-1bc33eacfb84', 0, 1, 1, 0, 0,
  0, 0, 0, 0, 0, 0,
  0, 0, 0, 0, 0, 0);
INSERT INTO [AuthenticationType] ([RepId], [AutTypeName], [AutTypeType], [AutTypeFunc], [AutTypeIsEna], [AutTypeDsc])
VALUES (1, 'local', 'GAMLocal', 'AuthenticationAndRoles', 1, 'Local');
INSERT INTO [SecurityPolicy] ([RepId], [SecPolId], [SecPolGUID], [SecPolName], [SecPolActSesPerUser], [SecPolSesTimeOut],
  [SecPolOauthTokenExpire], [SecPolOauthTokenMaxRenew], [SecPolPerChgPwd], [SecPolFrecMinChangePwd], [SecPolMinLenPwd],
  [SecPolAmoCharNumericPwd], [SecPolAmoCharUpperCasePwd], [SecPolAmoCharSpecialPwd], [SecPolAmoHisPwd])
VALUES (1, 1, '5c9a4f1e-2d7b-4c3a-9e8f-1a2b3c4d5e6f', 'Default', 1, 1800, 1800, 0, 0, 0, 0, 0, 0, 0, 0);
-- The last security policy number given out in the repository (gamreturnidentificator numbers on).
INSERT INTO [RepositoryNum] ([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES (1, 'SecurityPolicy', 1, '1753-01-01 00:00:00');
INSERT INTO [SysPar] ([SysParId], [SysParVal]) VALUES ('GAMVersion', '4');
-- The administration repository's connection "gamadmin" (user "gamadmin", password "gamadmin123"), as
-- gamrepconn reads it back: the host's row under the connection key the host names (README), its
-- password encrypted with the connection's RepConKey, and the repository's row, its password
-- encrypted with the repository key (gamreturnrepositorykey makes it from RepVer and RepUpg).
INSERT INTO [SysConnectionConfig] ([SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName], [SysConnCfgUser], [SysConnCfgPwd])
VALUES ('66b7c004-ca57-4a73-8c00-1b2f190b998c', '92b783a2-2a50-4261-8ba7-684fb780967d', 'gamadmin', 'gamadmin',
  'iNJLlFdvpCMax4H0GP657D8/f8/8+cKn3HOE956xYfc=');
INSERT INTO [RepositoryConnection] ([RepId], [RepConName], [RepConUser], [RepConKey], [RepConPwd], [RepConLng],
  [RepConSrvSpecify], [RepConChaExpire])
VALUES (1, 'gamadmin', 'gamadmin', '2efd1d8b73974ac69ebede83785398e1', 'C0hfL6f5OjPOf0YMUMpjev4M/1tng/nXowsH4/+8ymc=', 'eng', 0, 0);
INSERT INTO [User] ([UserGUID], [UserName], [UserNameSpace], [UserAutTypeName], [UserEMail], [UserFirstName], [UserLastName],
  [UserIsDlt], [UserIsDevice], [UserIsAct], [UserIsBlk], [UserPwd], [UserPwdEncryption], [UserChgPwdNexLog], [UserPwdNevExp],
  [UserNotChgPwd], [UserNotRcvInf], [UserDataReqComplete], [UserGender], [UserBirthday], [UserDateLastChgPwd])
VALUES ('81cccf51-2228-45d0-9ab9-1bc33eacfb84', 'gamanonymous', 'gamadmin', 'local', '', 'Anonymous', '',
  0, 0, 1, 0, '', 'sh5', 0, 1, 1, 1, 1, 'N', '1753-01-01 00:00:00', '1753-01-01 00:00:00'),
  ('3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b', 'admin', 'gamadmin', 'local', '', 'Administrator', '',
  0, 0, 1, 0, '559nt7IAjYxcNgShG3Nx4w5rtvGSy7dk44e7II0bOsSzXOV1FmZms5FrSb/IdbHBv5xv/l9NG4an9Burm+LQBg==', 'sh5', 0, 1,
  0, 1, 1, 'N', '1753-01-01 00:00:00', '1753-01-01 00:00:00');
INSERT INTO [UserRepository] ([UserGUID], [RepId], [UserRepSecPolId], [UserRepCreDate], [UserRepRecPwdAns])
VALUES ('81cccf51-2228-45d0-9ab9-1bc33eacfb84', 1, 1, '1753-01-01 00:00:00', ''),
  ('3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b', 1, 1, '1753-01-01 00:00:00', '');
