-- Schema of the SQLite file that stands in for the SQL Server database: the tables and columns the
-- program's SQL names (the gam schema is the main database). Text columns compare as SQL Server does,
-- ignoring trailing blanks; booleans are 0/1; dates are text 'yyyy-MM-dd HH:mm:ss', the empty date 1753-01-01.
CREATE TABLE [Application] (
  [AppId] INTEGER,
  [RepId] INTEGER,
  [AppCliId] TEXT COLLATE RTRIM,
  [AppGUID] TEXT COLLATE RTRIM,
  [AppVer] TEXT COLLATE RTRIM,
  [AppName] TEXT COLLATE RTRIM,
  [AppDsc] TEXT COLLATE RTRIM,
  [AppComName] TEXT COLLATE RTRIM,
  [AppCopyright] TEXT COLLATE RTRIM,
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
  [AppCliSecret] TEXT COLLATE RTRIM,
  [AppCliAccessUniqueByUser] INTEGER,
  [AppCliRevoked] TEXT,
  [AppCliAllowRemoteAuth] INTEGER,
  [AppCliAllowGetUserRoles] INTEGER,
  [AppCliAllowGetUserAdditionalDa] INTEGER,
  [AppCliLocalLoginURL] TEXT COLLATE RTRIM,
  [AppCliSiteURL] TEXT COLLATE RTRIM,
  [AppCliImageURL] TEXT COLLATE RTRIM,
  [AppCliEncKey] TEXT COLLATE RTRIM,
  [AppCreUser] TEXT COLLATE RTRIM,
  [AppUpdUser] TEXT COLLATE RTRIM
);
CREATE TABLE [ApplicationEnvironment] (
  [AppEnvId] INTEGER,
  [AppId] INTEGER,
  [RepId] INTEGER,
  [AppEnvGUID] TEXT COLLATE RTRIM,
  [AppEnvName] TEXT COLLATE RTRIM,
  [AppEnvSrvHttps] INTEGER,
  [AppEnvSrvHost] TEXT COLLATE RTRIM,
  [AppEnvSrvPort] INTEGER,
  [AppEnvSrvVirDir] TEXT COLLATE RTRIM,
  [AppEnvSrvPgmPac] TEXT COLLATE RTRIM,
  [AppEnvSrvPgmExt] TEXT COLLATE RTRIM
);
CREATE TABLE [ApplicationLng] (
  [RepId] INTEGER,
  [AppId] INTEGER,
  [AppLngId] TEXT COLLATE RTRIM,
  [AppNameLng] TEXT COLLATE RTRIM,
  [AppDscLng] TEXT COLLATE RTRIM
);
CREATE TABLE [ApplicationProp] (
  [RepId] INTEGER,
  [AppId] INTEGER,
  [AppPropToken] TEXT COLLATE RTRIM,
  [AppPropId] TEXT COLLATE RTRIM,
  [AppPropValue] TEXT COLLATE RTRIM
);
CREATE TABLE [ApplicationRole] (
  [RepId] INTEGER,
  [AppRoleAppId] TEXT COLLATE RTRIM,
  [AppRoleRoleId] INTEGER
);
CREATE TABLE [AppPermission] (
  [RepId] INTEGER,
  [AppId] INTEGER,
  [AppPrmGUID] TEXT COLLATE RTRIM,
  [AppPrmName] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [AppId], [AppPrmGUID])
);
CREATE TABLE [AuthenticationType] (
  [RepId] INTEGER,
  [AutTypeName] TEXT COLLATE RTRIM,
  [AutTypeType] TEXT COLLATE RTRIM,
  [AutTypeFunc] TEXT COLLATE RTRIM,
  [AutTypeIsEna] INTEGER,
  [AutTypeDsc] TEXT COLLATE RTRIM,
  [AutTypeCreDate] TEXT,
  [AutTypeCreUser] TEXT COLLATE RTRIM,
  [AutTypeUpdDate] TEXT,
  [AutTypeUpdUser] TEXT COLLATE RTRIM,
  [rownum] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [AutTypeName])
);
CREATE TABLE [AuthenticationTypeLng] (
  [RepId] INTEGER,
  [AutTypeName] TEXT COLLATE RTRIM,
  [AutTypeLngId] TEXT COLLATE RTRIM,
  [AutTypeNameLng] TEXT COLLATE RTRIM,
  [AutTypeDscLng] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [AutTypeName], [AutTypeLngId])
);
CREATE TABLE [AuthenticationTypeProp] (
  [RepId] INTEGER,
  [AutTypeName] TEXT COLLATE RTRIM,
  [AutTypePropId] TEXT COLLATE RTRIM,
  [AutTypePropToken] TEXT COLLATE RTRIM,
  [AutTypePropValue] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken])
);
CREATE TABLE [Country] (
  [CountryId] TEXT COLLATE RTRIM,
  [CountryName] TEXT COLLATE RTRIM,
  PRIMARY KEY ([CountryId])
);
CREATE TABLE [EventSuscription] (
  [RepId] INTEGER,
  [EveSusId] TEXT COLLATE RTRIM,
  [EveSusStatus] TEXT COLLATE RTRIM,
  [EveSusEntity] TEXT COLLATE RTRIM,
  [EveSusFileName] TEXT COLLATE RTRIM,
  [EveSusClassName] TEXT COLLATE RTRIM,
  [EveSusMethodName] TEXT COLLATE RTRIM,
  [EveSusDsc] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [EveSusId])
);
CREATE TABLE [LoginTmp] (
  [LoginTmpTokenState] TEXT COLLATE RTRIM,
  [LoginTmpDateTime] TEXT,
  [LoginTmpData] TEXT COLLATE RTRIM,
  PRIMARY KEY ([LoginTmpTokenState])
);
CREATE TABLE [OauthClientApp] (
  [CltId] TEXT COLLATE RTRIM,
  [CltAppId] TEXT COLLATE RTRIM,
  [RepId] INTEGER
);
CREATE TABLE [OauthGrantUserApp] (
  [RepId] INTEGER,
  [OGUserAppCode] TEXT COLLATE RTRIM,
  [UserGUID] TEXT COLLATE RTRIM,
  [OGUserAppUpdDate] TEXT,
  [OGUserAppUpdUser] TEXT COLLATE RTRIM,
  [OGUserAppRevokedDate] TEXT,
  [EXISTS] TEXT COLLATE RTRIM,
  [CltId] TEXT COLLATE RTRIM,
  [CltAppId] TEXT COLLATE RTRIM
);
CREATE TABLE [QuestionUser] (
  [RepId] INTEGER,
  [QstUserId] INTEGER,
  PRIMARY KEY ([RepId], [QstUserId])
);
CREATE TABLE [Repository] (
  [RepId] INTEGER,
  [RepDefAutTypeName] TEXT COLLATE RTRIM,
  [RepGUID] TEXT COLLATE RTRIM,
  [RepVer] TEXT COLLATE RTRIM,
  [RepUpg] TEXT COLLATE RTRIM,
  [RepNameSpace] TEXT COLLATE RTRIM,
  [RepName] TEXT COLLATE RTRIM,
  [RepDsc] TEXT COLLATE RTRIM,
  [RepUserIdentification] TEXT COLLATE RTRIM,
  [RepUserTimeToUnblock] INTEGER,
  [RepUserEmailUnique] INTEGER,
  [RepAllowOauthAccess] INTEGER,
  [RepGenAud] TEXT COLLATE RTRIM,
  [RepGenSesSta] TEXT COLLATE RTRIM,
  [RepUserActType] TEXT COLLATE RTRIM,
  [RepUserActTimeOut] INTEGER,
  [RepUserRemMeType] TEXT COLLATE RTRIM,
  [RepUserRemMeTimeOut] INTEGER,
  [RepUserRecPwdKeyTimeOut] INTEGER,
  [RepUserChrMinLog] INTEGER,
  [RepUserAttLogLockUser] INTEGER,
  [RepUserAttLogLockSession] INTEGER,
  [RepUserSessionCacheTimeout] INTEGER,
  [RepUserEmailSecAdm] TEXT COLLATE RTRIM,
  [RepCanRegUser] INTEGER,
  [RepGiveAnoSes] INTEGER,
  [RepKeepSesOnlyOriIP] INTEGER,
  [RepAnoUserGUID] TEXT COLLATE RTRIM,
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
  [RepConName] TEXT COLLATE RTRIM,
  [RepConUser] TEXT COLLATE RTRIM,
  [RepConKey] TEXT COLLATE RTRIM,
  [RepConPwd] TEXT COLLATE RTRIM,
  [RepConLng] TEXT COLLATE RTRIM,
  [RepConSrvSpecify] INTEGER,
  [RepConChaExpire] INTEGER,
  [RepConChaDate] TEXT,
  [RepConChaSrv] TEXT COLLATE RTRIM,
  [RepConCha] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [RepConName])
);
CREATE TABLE [RepositoryNum] (
  [RepNumId] TEXT COLLATE RTRIM,
  [RepId] INTEGER,
  [RepNumLast] INTEGER,
  [RepNumDate] TEXT,
  [NOCOUNT] TEXT COLLATE RTRIM
);
CREATE TABLE [RepositoryProp] (
  [RepId] INTEGER,
  [RepPropId] TEXT COLLATE RTRIM,
  [RepPropToken] TEXT COLLATE RTRIM,
  [RepPropVal] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [RepPropId], [RepPropToken])
);
CREATE TABLE [Role] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [RoleExtId] TEXT COLLATE RTRIM,
  [RoleSecPolId] INTEGER,
  [RoleGUID] TEXT COLLATE RTRIM,
  [RoleName] TEXT COLLATE RTRIM,
  [RoleCreDate] TEXT,
  [RoleCreUser] TEXT COLLATE RTRIM,
  [RoleUpdDate] TEXT,
  [RoleUpdUser] TEXT COLLATE RTRIM,
  [RoleDsc] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [RoleId])
);
CREATE TABLE [RoleAppPermission] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [AppId] TEXT COLLATE RTRIM,
  [AppPrmGUID] TEXT COLLATE RTRIM,
  [RoleAppPrmToken] TEXT COLLATE RTRIM
);
CREATE TABLE [RoleAppTypePermission] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [AppTypeId] TEXT COLLATE RTRIM,
  [AppTypePrmId] TEXT COLLATE RTRIM
);
CREATE TABLE [RoleLng] (
  [RepId] INTEGER,
  [RoleId] INTEGER,
  [RoleLngId] TEXT COLLATE RTRIM,
  [RoleNameLng] TEXT COLLATE RTRIM,
  [RoleDscLng] TEXT COLLATE RTRIM,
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
  [RolePropId] TEXT COLLATE RTRIM,
  [RolePropToken] TEXT COLLATE RTRIM,
  [RolePropValue] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [RoleId], [RolePropId], [RolePropToken])
);
CREATE TABLE [SecurityPolicy] (
  [RepId] INTEGER,
  [SecPolId] INTEGER,
  [SecPolGUID] TEXT COLLATE RTRIM,
  [SecPolName] TEXT COLLATE RTRIM,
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
  [SecPolCreUser] TEXT COLLATE RTRIM,
  [SecPolUpdDate] TEXT,
  [SecPolUpdUser] TEXT COLLATE RTRIM,
  [SecPolOauthGrantExpire] INTEGER,
  [SecPolDsc] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [SecPolId])
);
CREATE TABLE [SecurityPolicyLng] (
  [RepId] INTEGER,
  [SecPolId] INTEGER,
  [SecPolLngId] TEXT COLLATE RTRIM,
  [SecPolNameLng] TEXT COLLATE RTRIM,
  [SecPolDscLng] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [SecPolId], [SecPolLngId])
);
CREATE TABLE [SecurityPolicyProp] (
  [RepId] INTEGER,
  [SecPolId] INTEGER,
  [SecPolPropId] TEXT COLLATE RTRIM,
  [SecPolPropToken] TEXT COLLATE RTRIM,
  [SecPolPropValue] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [SecPolId], [SecPolPropId], [SecPolPropToken])
);
CREATE TABLE [Session] (
  [RepId] INTEGER,
  [SesToken] TEXT COLLATE RTRIM,
  [SesOTPExpire] TEXT,
  [SesSts] TEXT COLLATE RTRIM,
  [UserGUID] TEXT COLLATE RTRIM,
  [SesAutTypeName] TEXT COLLATE RTRIM,
  [SesAppId] INTEGER,
  [SesType] INTEGER,
  [SesURL] TEXT COLLATE RTRIM,
  [SesIPAdd] TEXT COLLATE RTRIM,
  [SesDeviceId] TEXT COLLATE RTRIM,
  [BrwId] INTEGER,
  [OpeSysId] INTEGER,
  [SesLogAtt] INTEGER,
  [SesLogDate] TEXT,
  [SesTimeOut] INTEGER,
  [SesLogin] TEXT COLLATE RTRIM,
  [SesOauthScope] TEXT COLLATE RTRIM,
  [SesAppTokenExp] TEXT,
  [SesOauthTokenMaxRenew] INTEGER,
  [SesOauthTokenExpires] INTEGER,
  [SesEndDate] TEXT,
  [SesDate] TEXT,
  [SesOTP] TEXT COLLATE RTRIM,
  [SesReload] INTEGER,
  [SesLastAcc] TEXT,
  [SesEndedByOtherLogin] INTEGER,
  [SesIdToken] TEXT COLLATE RTRIM,
  [SesJson] TEXT COLLATE RTRIM,
  [SesExtTokenRefresh] TEXT COLLATE RTRIM,
  [SesExtTokenExpires] TEXT,
  [SesExtToken3] TEXT COLLATE RTRIM,
  [SesExtToken2] TEXT COLLATE RTRIM,
  [SesRefreshToken] TEXT COLLATE RTRIM,
  [SesExtToken] TEXT COLLATE RTRIM,
  [SesLastURL] TEXT COLLATE RTRIM,
  [SesSharedData] TEXT COLLATE RTRIM,
  [FIRST] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [SesToken])
);
CREATE TABLE [SessionHistory] (
  [RepId] INTEGER,
  [SesHisToken] TEXT COLLATE RTRIM,
  [UserGUID] TEXT COLLATE RTRIM
);
CREATE TABLE [SessionLog] (
  [RepId] INTEGER,
  [SesToken] TEXT COLLATE RTRIM,
  [SesLogGuid] TEXT COLLATE RTRIM,
  [SesLogDetail] TEXT COLLATE RTRIM,
  [SesLogType] TEXT COLLATE RTRIM,
  [SesLogDateTime] TEXT,
  PRIMARY KEY ([RepId], [SesToken], [SesLogGuid])
);
CREATE TABLE [SessionLogAtt] (
  [RepId] INTEGER,
  [SesToken] TEXT COLLATE RTRIM,
  [SesAttUserLog] TEXT COLLATE RTRIM,
  [SesAttQtyLog] INTEGER,
  PRIMARY KEY ([RepId], [SesToken], [SesAttUserLog])
);
CREATE TABLE [SysConnectionConfig] (
  [SysConnCfgKey] TEXT COLLATE RTRIM,
  [SysConnCfgRep] TEXT COLLATE RTRIM,
  [SysConnCfgName] TEXT COLLATE RTRIM,
  [SysConnCfgUser] TEXT COLLATE RTRIM,
  [SysConnCfgPwd] TEXT COLLATE RTRIM,
  [SysConnCfgJson] TEXT COLLATE RTRIM,
  PRIMARY KEY ([SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName])
);
CREATE TABLE [SysPar] (
  [SysParId] TEXT COLLATE RTRIM,
  [SysParVal] TEXT COLLATE RTRIM,
  [NOCOUNT] TEXT COLLATE RTRIM,
  PRIMARY KEY ([SysParId])
);
CREATE TABLE [TGAMSessions] (
  [RepId] INTEGER,
  [SesToken] TEXT COLLATE RTRIM,
  [SesType] TEXT COLLATE RTRIM,
  [SesSts] TEXT COLLATE RTRIM,
  [SesDate] TEXT COLLATE RTRIM,
  [SesExtToken] TEXT COLLATE RTRIM,
  [SesLogin] TEXT COLLATE RTRIM,
  [UserGUID] TEXT COLLATE RTRIM,
  [SesAutTypeName] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [SesToken])
);
CREATE TABLE [User] (
  [UserGUID] TEXT COLLATE RTRIM,
  [UserIsDlt] INTEGER,
  [UserExtId] TEXT COLLATE RTRIM,
  [UserAutTypeName] TEXT COLLATE RTRIM,
  [UserNameSpace] TEXT COLLATE RTRIM,
  [UserIsDevice] INTEGER,
  [UserEMail] TEXT COLLATE RTRIM,
  [UserName] TEXT COLLATE RTRIM,
  [UserEnableTwoFactorAuth] INTEGER,
  [UserTOTPEnable] INTEGER,
  [UserIsAct] INTEGER,
  [UserIsBlk] INTEGER,
  [UserBlkLastDate] TEXT,
  [UserFirstName] TEXT COLLATE RTRIM,
  [UserLastName] TEXT COLLATE RTRIM,
  [UserBirthday] TEXT,
  [UserGender] TEXT COLLATE RTRIM,
  [UserURLImage] TEXT COLLATE RTRIM,
  [UserURLProf] TEXT COLLATE RTRIM,
  [UserPhone] TEXT COLLATE RTRIM,
  [UserAddress] TEXT COLLATE RTRIM,
  [UserAddress2] TEXT COLLATE RTRIM,
  [UserCity] TEXT COLLATE RTRIM,
  [UserState] TEXT COLLATE RTRIM,
  [CountryId] TEXT COLLATE RTRIM,
  [UserPostCode] TEXT COLLATE RTRIM,
  [UserLngId] TEXT COLLATE RTRIM,
  [UserTimeZone] TEXT COLLATE RTRIM,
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
  [UserCreUser] TEXT COLLATE RTRIM,
  [UserUpdDate] TEXT,
  [UserUpdUser] TEXT COLLATE RTRIM,
  [UserDataReqCompleteKey] TEXT COLLATE RTRIM,
  [UserDataReqComplete] INTEGER,
  [UserPwdEncryption] TEXT COLLATE RTRIM,
  [UserPwd] TEXT COLLATE RTRIM,
  [UserTOTPSecretKey] TEXT COLLATE RTRIM,
  [UserPhoto_GXI] TEXT COLLATE RTRIM,
  [UserLng] TEXT COLLATE RTRIM,
  [UserActKey] TEXT COLLATE RTRIM,
  [UserRecPwdKey] TEXT COLLATE RTRIM,
  [UserRecPwdKeyExp] TEXT,
  [UserFailedLoginAttempts] INTEGER,
  [UserLastFailedLoginAttempt] TEXT,
  [UserPhoto] TEXT COLLATE RTRIM,
  PRIMARY KEY ([UserGUID])
);
CREATE TABLE [UserApp] (
  [RepId] INTEGER,
  [UserGUID] TEXT COLLATE RTRIM,
  [UserAppAppId] INTEGER,
  [UserAppApiKeyStatus] TEXT COLLATE RTRIM,
  [UserAppApiKey] TEXT COLLATE RTRIM,
  [UserAppApiKeyExpirationDate] TEXT COLLATE RTRIM,
  PRIMARY KEY ([RepId], [UserGUID], [UserAppAppId])
);
CREATE TABLE [UserAppPermission] (
  [RepId] INTEGER,
  [UserGUID] TEXT COLLATE RTRIM,
  [AppId] INTEGER,
  [AppPrmGUID] TEXT COLLATE RTRIM,
  [UserAppPrmToken] TEXT COLLATE RTRIM
);
CREATE TABLE [UserAppProp] (
  [UserAppPropToken] TEXT COLLATE RTRIM,
  [UserAppPropId] TEXT COLLATE RTRIM,
  [UserAppAppId] INTEGER,
  [RepId] INTEGER,
  [UserGUID] TEXT COLLATE RTRIM,
  [UserAppPropValue] TEXT COLLATE RTRIM
);
CREATE TABLE [UserAtt] (
  [UserGUID] TEXT COLLATE RTRIM,
  [UserAttId] TEXT COLLATE RTRIM,
  [UserAttVal] TEXT COLLATE RTRIM,
  [UserAttIsMV] INTEGER,
  [UserAttToken] TEXT COLLATE RTRIM,
  PRIMARY KEY ([UserGUID], [UserAttId])
);
CREATE TABLE [UserAttMultiValue] (
  [UserGUID] TEXT COLLATE RTRIM,
  [UserAttId] TEXT COLLATE RTRIM,
  [UserAttMVId] TEXT COLLATE RTRIM,
  [UserAttMVVal] TEXT COLLATE RTRIM,
  PRIMARY KEY ([UserGUID], [UserAttId], [UserAttMVId])
);
CREATE TABLE [UserHisPwd] (
  [UserGUID] TEXT COLLATE RTRIM,
  [UserHisPwdDate] TEXT
);
CREATE TABLE [UserMemAppRole] (
  [UserGUID] TEXT COLLATE RTRIM,
  [RepId] INTEGER,
  [UserMemAppRoleAppId] INTEGER,
  [UserMemAppRoleRoleId] INTEGER
);
CREATE TABLE [UserMemRole] (
  [UserGUID] TEXT COLLATE RTRIM,
  [RepId] INTEGER,
  [UserMemRoleRoleId] INTEGER,
  [UserMemRoleCreDate] TEXT,
  [UserMemRoleCreUser] TEXT COLLATE RTRIM,
  [UserMemRoleUpdDate] TEXT,
  [UserMemRoleUpdUser] TEXT COLLATE RTRIM,
  PRIMARY KEY ([UserGUID], [RepId], [UserMemRoleRoleId])
);
CREATE TABLE [UserMemRoleProp] (
  [UserGUID] TEXT COLLATE RTRIM,
  [RepId] INTEGER,
  [UserMemRoleRoleId] INTEGER,
  [UserMemRolePropId] TEXT COLLATE RTRIM,
  [UserMemRolePropToken] TEXT COLLATE RTRIM,
  [UserMemRolePropValue] TEXT COLLATE RTRIM,
  PRIMARY KEY ([UserGUID], [RepId], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken])
);
CREATE TABLE [UserProp] (
  [UserGUID] TEXT COLLATE RTRIM,
  [UserPropID] TEXT COLLATE RTRIM,
  [UserPropToken] TEXT COLLATE RTRIM,
  [UserPropValue] TEXT COLLATE RTRIM,
  PRIMARY KEY ([UserGUID], [UserPropID], [UserPropToken])
);
CREATE TABLE [UserRepository] (
  [UserGUID] TEXT COLLATE RTRIM,
  [RepId] INTEGER,
  [UserRepCreDate] TEXT,
  [UserRepRecPwdAns] TEXT COLLATE RTRIM,
  [UserRepMainRoleId] INTEGER,
  [UserRepSecPolId] INTEGER,
  [UserRepUpdDate] TEXT,
  [UserRepUpdUser] TEXT COLLATE RTRIM,
  [UserRepCreUser] TEXT COLLATE RTRIM,
  [UserRepQstUserId] INTEGER,
  PRIMARY KEY ([UserGUID], [RepId])
);
CREATE TABLE [UserRepositoryProp] (
  [UserGUID] TEXT COLLATE RTRIM,
  [RepId] INTEGER,
  [UserRepPropId] TEXT COLLATE RTRIM,
  [UserRepPropToken] TEXT COLLATE RTRIM,
  [UserRepPropValue] TEXT COLLATE RTRIM,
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
VALUES (1, '92b783a2-2a50-4261-8ba7-684fb780967d', 1, '', '', 'gamadmin', 'GAM administration', 'Administration repository',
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
VALUES (1, 1, '5c9a4f1e-2d7b-4c3a-9e8f-1a2b3c4d5e6f', 'Default', 0, 1800, 1800, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO [SysPar] ([SysParId], [SysParVal]) VALUES ('GAMVersion', '4');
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
