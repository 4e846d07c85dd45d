/*
 * Validates and loads one user record together with a nested collection of user attributes and,
 * under each attribute, a collection of multi-value entries, working against the in-memory user
 * object bcUser. Each column lives in parallel fields: A-prefixed current values, Z-prefixed
 * snapshots taken by ZM05142, n-prefixed null flags, and per-cursor BC arrays whose element 0
 * holds a fetched row. Load05142 fills the A fields from cursor 7, snapshots them and derives the
 * login string, while standaloneModal fills insert defaults such as the GUID, creating user and
 * creation date. CONFIRM_050 checks the user level, then CONFIRM_05145 walks the attributes and
 * calls CONFIRM_05146 for each one's multi-values, saving and restoring Gx_mode around each nested
 * level because the children overwrite it. AfterTrn posts the closing message and leaves a
 * finished insert in update mode.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Properties;
using GeneXus.Resources;
using GeneXus.Security.API;
using GeneXus.Utils;
#nullable disable
namespace GeneXus.Security.API
{
    public partial class user_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Position in the Multivalue collection of the attribute at nGXsfl_145_idx. CONFIRM_05146
      /// resets it to 0 before walking that collection, and the SDT row written back at the end of
      /// each pass is taken at this index.
      /// </summary>
      private int nGXsfl_146_idx = 1 ;
      /// <summary>
      /// Position in bcUser's Attribute collection. CONFIRM_05145 resets it to 0, and CONFIRM_05146
      /// uses it to pick whose multi-values it walks, so it must still point at the current
      /// attribute while the nested pass runs.
      /// </summary>
      private int nGXsfl_145_idx = 1 ;
      /// <summary>
      /// Set to 1 by the confirm methods only after a level and its children pass with AnyError
      /// still 0; none of these methods sets it back to 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Error gate shared by every step: each stage runs its next check only while this is 0, and
      /// the confirm loops set it to 1 on a duplicate key or on a record that is no longer stored.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      /// <summary>
      /// Modified mark for the current multi-value row. A row in insert mode with this at 0 is
      /// skipped by CONFIRM_05146, and a found row is revalidated in update mode only when it is
      /// nonzero.
      /// </summary>
      private short nIsMod_146 ;
      /// <summary>
      /// Found flag for the current multi-value row, read right after ReadRow05146 and again after
      /// GetKey05146 to choose between insert, update, delete and the two error cases.
      /// </summary>
      private short RcdFound146 ;
      /// <summary>
      /// Modified mark for the current attribute row, used by CONFIRM_05145 the same way nIsMod_146
      /// is used for multi-values.
      /// </summary>
      private short nIsMod_145 ;
      private short RcdFound145 ;
      /// <summary>
      /// Gate for the insert defaults in standaloneModal, which apply only while this is 0.
      /// standaloneNotModal sets it to 0 and is called before standaloneModal in both GetInsDefault
      /// and AfterTrn.
      /// </summary>
      private short Gx_BScreen ;
      /// <summary>
      /// Set to 1 by Load05142 when cursor 7 returns a row. Load05142 never clears it, so a miss
      /// leaves whatever value it held before.
      /// </summary>
      private short RcdFound142 ;
      private short nIsDirty_142 ;
      private short nIsDirty_145 ;
      private short nIsDirty_146 ;
      private short nRcdExists_145 ;
      private short Gxremove145 ;
      private short nRcdExists_146 ;
      private short Gxremove146 ;
      /// <summary>
      /// Current values of the user row, as copied from the cursor buffers or set as defaults; the
      /// matching Z fields below hold the snapshot ZM05142 takes from them.
      /// </summary>
      private short A1140UserOTPNumberLocked ;
      private short A1141UserFailedLoginAttempts ;
      private short A1143UserOTPDailyNumberCodes ;
      private short A1149UserOTPFailedAttempts ;
      private short A1160UserRecPwdKeyDailyNumber ;
      private short A1161UserRecPwdKeyMonthNumber ;
      /// <summary>
      /// Snapshot of the A values, copied by ZM05142 right after a load (key -39) and during
      /// confirm (key 40, login only). AfterTrn also copies the GUID into Z286UserGUID when an
      /// insert ends.
      /// </summary>
      private short Z1140UserOTPNumberLocked ;
      private short Z1141UserFailedLoginAttempts ;
      private short Z1143UserOTPDailyNumberCodes ;
      private short Z1149UserOTPFailedAttempts ;
      private short Z1160UserRecPwdKeyDailyNumber ;
      private short Z1161UserRecPwdKeyMonthNumber ;
      /// <summary>
      /// Checked by AfterTrn: only when it is 1 does AfterTrn post the closing message and change
      /// modes, and it then resets it to 0.
      /// </summary>
      private int trnEnded ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current operation: "INS", "UPD", "DLT" or empty. An empty mode lets each confirm loop pick
      /// insert or update per row from the found flag, and the nested loops overwrite it, which is
      /// why sMode142 and sMode145 keep the parent's value.
      /// </summary>
      private string Gx_mode ;
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      /// <summary>
      /// Saved copies of Gx_mode for the user and attribute levels, taken before descending into
      /// the child confirm loop and written back after it, whether or not the child pass failed.
      /// </summary>
      private string sMode142 ;
      private string sMode145 ;
      private string sMode146 ;
      /// <summary>
      /// GUID returned by getuserguidloged, refreshed by standaloneModal outside display mode and
      /// used as the creating user of a new record whose creating user is blank.
      /// </summary>
      private string AV27UserGUIDLoged ;
      /// <summary>
      /// Temporary for out parameters: it is seeded with the current value before each call and
      /// copied into the target field afterwards, so the target changes only once the call has
      /// returned.
      /// </summary>
      private string GXt_char1 ;
      private string Z286UserGUID ;
      private string A286UserGUID ;
      private string Z40UserName ;
      private string A40UserName ;
      private string Z941UserCreUser ;
      private string A941UserCreUser ;
      private string Z943UserUpdUser ;
      private string A943UserUpdUser ;
      private string Z437UserNameSpace ;
      private string A437UserNameSpace ;
      private string Z358UserAutTypeName ;
      private string A358UserAutTypeName ;
      private string Z42UserExtId ;
      private string A42UserExtId ;
      private string Z41UserEMail ;
      private string A41UserEMail ;
      private string Z51UserPwd ;
      private string A51UserPwd ;
      private string Z43UserFirstName ;
      private string A43UserFirstName ;
      private string Z44UserLastName ;
      private string A44UserLastName ;
      private string Z45UserGender ;
      private string A45UserGender ;
      private string Z1036UserURLImage ;
      private string A1036UserURLImage ;
      private string Z1037UserURLProf ;
      private string A1037UserURLProf ;
      private string Z513UserPhone ;
      private string A513UserPhone ;
      private string Z514UserAddress ;
      private string A514UserAddress ;
      private string Z515UserAddress2 ;
      private string A515UserAddress2 ;
      private string Z516UserCity ;
      private string A516UserCity ;
      private string Z517UserState ;
      private string A517UserState ;
      private string Z509UserPostCode ;
      private string A509UserPostCode ;
      private string Z518UserLng ;
      private string A518UserLng ;
      private string Z512UserTimeZone ;
      private string A512UserTimeZone ;
      private string Z54UserActKey ;
      private string A54UserActKey ;
      private string Z256UserRecPwdKey ;
      private string A256UserRecPwdKey ;
      private string Z1042UserDataReqCompleteKey ;
      private string A1042UserDataReqCompleteKey ;
      private string Z1102UserPwdEncryption ;
      private string A1102UserPwdEncryption ;
      private string Z1159UserTOTPSecretKey ;
      private string A1159UserTOTPSecretKey ;
      private string Z1181UserLngId ;
      private string A1181UserLngId ;
      private string Z510CountryId ;
      private string A510CountryId ;
      private string Z724UserLogin ;
      private string A724UserLogin ;
      private string Z289UserPhoto ;
      private string A289UserPhoto ;
      private string Z40000UserPhoto_GXI ;
      private string A40000UserPhoto_GXI ;
      private string Z1123UserAttToken ;
      private string A1123UserAttToken ;
      private string Z71UserAttVal ;
      private string A71UserAttVal ;
      private string Z68UserAttId ;
      private string A68UserAttId ;
      private string Z73UserAttMVVal ;
      private string A73UserAttMVVal ;
      private string Z72UserAttMVId ;
      private string A72UserAttMVId ;
      private string i941UserCreUser ;
      private string i45UserGender ;
      /// <summary>
      /// Timestamp read once per standaloneModal call. The insert defaults for the creation date
      /// and the last password change both use it, so a new record gets the same instant in both
      /// columns.
      /// </summary>
      private DateTime AV25Now ;
      private DateTime Z46UserBirthday ;
      private DateTime A46UserBirthday ;
      private DateTime Z546UserBlkLastDate ;
      private DateTime A546UserBlkLastDate ;
      private DateTime Z55UserActDate ;
      private DateTime A55UserActDate ;
      private DateTime Z500UserRecPwdKeyExp ;
      private DateTime A500UserRecPwdKeyExp ;
      private DateTime Z1162UserRecPwdKeyLastDate ;
      private DateTime A1162UserRecPwdKeyLastDate ;
      private DateTime Z52UserDateLastChgPwd ;
      private DateTime A52UserDateLastChgPwd ;
      private DateTime Z739UserDateLastAuth ;
      private DateTime A739UserDateLastAuth ;
      private DateTime Z1153UserOTPLastLockedDate ;
      private DateTime A1153UserOTPLastLockedDate ;
      private DateTime Z1156UserOTPLastDateRequestCode ;
      private DateTime A1156UserOTPLastDateRequestCode ;
      private DateTime Z1155UserLastFailedLoginAttempt ;
      private DateTime A1155UserLastFailedLoginAttempt ;
      private DateTime Z940UserCreDate ;
      private DateTime A940UserCreDate ;
      private DateTime Z942UserUpdDate ;
      private DateTime A942UserUpdDate ;
      private DateTime i940UserCreDate ;
      private DateTime i52UserDateLastChgPwd ;
      private bool returnInSub ;
      private bool Gx_longc ;
      private bool Z70UserAttIsMV ;
      private bool A70UserAttIsMV ;
      private bool i70UserAttIsMV ;
      private bool Z1040UserIsDevice ;
      private bool A1040UserIsDevice ;
      private bool i1040UserIsDevice ;
      private bool Z1041UserDataReqComplete ;
      private bool A1041UserDataReqComplete ;
      private bool i1041UserDataReqComplete ;
      private bool Z53UserIsAct ;
      private bool A53UserIsAct ;
      private bool i53UserIsAct ;
      private bool Z50UserNotRcvInf ;
      private bool A50UserNotRcvInf ;
      private bool i50UserNotRcvInf ;
      private bool n52UserDateLastChgPwd ;
      private bool Z58UserPwdNevExp ;
      private bool A58UserPwdNevExp ;
      private bool i58UserPwdNevExp ;
      private bool Z56UserChgPwdNexLog ;
      private bool A56UserChgPwdNexLog ;
      private bool i56UserChgPwdNexLog ;
      private bool Z57UserNotChgPwd ;
      private bool A57UserNotChgPwd ;
      private bool i57UserNotChgPwd ;
      private bool Z39UserIsDlt ;
      private bool A39UserIsDlt ;
      private bool i39UserIsDlt ;
      private bool Z59UserIsBlk ;
      private bool A59UserIsBlk ;
      /// <summary>
      /// Read only by the update branch of OnLoadActions05142, which compares it with A59UserIsBlk.
      /// </summary>
      private bool O59UserIsBlk ;
      private bool i59UserIsBlk ;
      /// <summary>
      /// Null flags for the columns they name. Load05142 copies each from its cursor buffer next to
      /// the value, and standaloneModal sets the matching flag to false whenever it assigns a
      /// default, so a defaulted column is not left marked null.
      /// </summary>
      private bool n940UserCreDate ;
      private bool n941UserCreUser ;
      private bool A1154UserEnableTwoFactorAuth ;
      private bool A1163UserTOTPEnable ;
      private bool Z1154UserEnableTwoFactorAuth ;
      private bool Z1163UserTOTPEnable ;
      private bool n1036UserURLImage ;
      private bool n1037UserURLProf ;
      private bool n1042UserDataReqCompleteKey ;
      private bool n1102UserPwdEncryption ;
      private bool n1123UserAttToken ;
      private bool n1140UserOTPNumberLocked ;
      private bool n1141UserFailedLoginAttempts ;
      private bool n1143UserOTPDailyNumberCodes ;
      private bool n1149UserOTPFailedAttempts ;
      private bool n1153UserOTPLastLockedDate ;
      private bool n1154UserEnableTwoFactorAuth ;
      private bool n1155UserLastFailedLoginAttempt ;
      private bool n1156UserOTPLastDateRequestCode ;
      private bool n1159UserTOTPSecretKey ;
      private bool n1160UserRecPwdKeyDailyNumber ;
      private bool n1161UserRecPwdKeyMonthNumber ;
      private bool n1162UserRecPwdKeyLastDate ;
      private bool n1163UserTOTPEnable ;
      private bool n1181UserLngId ;
      private bool n256UserRecPwdKey ;
      private bool n289UserPhoto ;
      private bool n40000UserPhoto_GXI ;
      private bool n42UserExtId ;
      private bool n43UserFirstName ;
      private bool n44UserLastName ;
      private bool n46UserBirthday ;
      private bool n500UserRecPwdKeyExp ;
      private bool n509UserPostCode ;
      private bool n510CountryId ;
      private bool n512UserTimeZone ;
      private bool n513UserPhone ;
      private bool n514UserAddress ;
      private bool n515UserAddress2 ;
      private bool n516UserCity ;
      private bool n517UserState ;
      private bool n518UserLng ;
      private bool n546UserBlkLastDate ;
      private bool n54UserActKey ;
      private bool n55UserActDate ;
      private bool n71UserAttVal ;
      private bool n739UserDateLastAuth ;
      private bool n73UserAttMVVal ;
      private bool n942UserUpdDate ;
      private bool n943UserUpdUser ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      /// <summary>
      /// User object the confirm loops read from: its Attribute collection drives CONFIRM_05145,
      /// each attribute's Multivalue collection drives CONFIRM_05146, and VarsToRow145 and
      /// VarsToRow146 write the checked values back into those same rows.
      /// </summary>
      private SdtUser bcUser ;
      /// <summary>
      /// Data stores looked up by name from the context in both constructors.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Data provider on which Load05142 runs cursor 7 with the user GUID; the fetched columns are
      /// then read from the BC00059 arrays.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Row buffers for cursor 7. Load05142 reads element 0 of each array after the cursor runs;
      /// each column has one value array and, when nullable, one null-flag array.
      /// </summary>
      private string[] BC00059_A286UserGUID ;
      private string[] BC00059_A40UserName ;
      private string[] BC00059_A941UserCreUser ;
      private bool[] BC00059_n941UserCreUser ;
      private string[] BC00059_A943UserUpdUser ;
      private bool[] BC00059_n943UserUpdUser ;
      private string[] BC00059_A437UserNameSpace ;
      private string[] BC00059_A358UserAutTypeName ;
      private string[] BC00059_A42UserExtId ;
      private bool[] BC00059_n42UserExtId ;
      private string[] BC00059_A41UserEMail ;
      private string[] BC00059_A51UserPwd ;
      private string[] BC00059_A43UserFirstName ;
      private bool[] BC00059_n43UserFirstName ;
      private string[] BC00059_A44UserLastName ;
      private bool[] BC00059_n44UserLastName ;
      private DateTime[] BC00059_A46UserBirthday ;
      private bool[] BC00059_n46UserBirthday ;
      private string[] BC00059_A45UserGender ;
      private string[] BC00059_A40000UserPhoto_GXI ;
      private bool[] BC00059_n40000UserPhoto_GXI ;
      private string[] BC00059_A1036UserURLImage ;
      private bool[] BC00059_n1036UserURLImage ;
      private string[] BC00059_A1037UserURLProf ;
      private bool[] BC00059_n1037UserURLProf ;
      private string[] BC00059_A513UserPhone ;
      private bool[] BC00059_n513UserPhone ;
      private string[] BC00059_A514UserAddress ;
      private bool[] BC00059_n514UserAddress ;
      private string[] BC00059_A515UserAddress2 ;
      private bool[] BC00059_n515UserAddress2 ;
      private string[] BC00059_A516UserCity ;
      private bool[] BC00059_n516UserCity ;
      private string[] BC00059_A517UserState ;
      private bool[] BC00059_n517UserState ;
      private string[] BC00059_A509UserPostCode ;
      private bool[] BC00059_n509UserPostCode ;
      private string[] BC00059_A518UserLng ;
      private bool[] BC00059_n518UserLng ;
      private string[] BC00059_A512UserTimeZone ;
      private bool[] BC00059_n512UserTimeZone ;
      private bool[] BC00059_A50UserNotRcvInf ;
      private bool[] BC00059_A59UserIsBlk ;
      private DateTime[] BC00059_A546UserBlkLastDate ;
      private bool[] BC00059_n546UserBlkLastDate ;
      private bool[] BC00059_A53UserIsAct ;
      private string[] BC00059_A54UserActKey ;
      private bool[] BC00059_n54UserActKey ;
      private DateTime[] BC00059_A55UserActDate ;
      private bool[] BC00059_n55UserActDate ;
      private bool[] BC00059_A57UserNotChgPwd ;
      private bool[] BC00059_A56UserChgPwdNexLog ;
      private bool[] BC00059_A58UserPwdNevExp ;
      private string[] BC00059_A256UserRecPwdKey ;
      private bool[] BC00059_n256UserRecPwdKey ;
      private DateTime[] BC00059_A500UserRecPwdKeyExp ;
      private bool[] BC00059_n500UserRecPwdKeyExp ;
      private short[] BC00059_A1160UserRecPwdKeyDailyNumber ;
      private bool[] BC00059_n1160UserRecPwdKeyDailyNumber ;
      private short[] BC00059_A1161UserRecPwdKeyMonthNumber ;
      private bool[] BC00059_n1161UserRecPwdKeyMonthNumber ;
      private DateTime[] BC00059_A1162UserRecPwdKeyLastDate ;
      private bool[] BC00059_n1162UserRecPwdKeyLastDate ;
      private DateTime[] BC00059_A52UserDateLastChgPwd ;
      private bool[] BC00059_n52UserDateLastChgPwd ;
      private DateTime[] BC00059_A739UserDateLastAuth ;
      private bool[] BC00059_n739UserDateLastAuth ;
      private bool[] BC00059_A1041UserDataReqComplete ;
      private string[] BC00059_A1042UserDataReqCompleteKey ;
      private bool[] BC00059_n1042UserDataReqCompleteKey ;
      private bool[] BC00059_A1040UserIsDevice ;
      private bool[] BC00059_A39UserIsDlt ;
      private string[] BC00059_A1102UserPwdEncryption ;
      private bool[] BC00059_n1102UserPwdEncryption ;
      private bool[] BC00059_A1154UserEnableTwoFactorAuth ;
      private bool[] BC00059_n1154UserEnableTwoFactorAuth ;
      private short[] BC00059_A1140UserOTPNumberLocked ;
      private bool[] BC00059_n1140UserOTPNumberLocked ;
      private DateTime[] BC00059_A1153UserOTPLastLockedDate ;
      private bool[] BC00059_n1153UserOTPLastLockedDate ;
      private short[] BC00059_A1143UserOTPDailyNumberCodes ;
      private bool[] BC00059_n1143UserOTPDailyNumberCodes ;
      private DateTime[] BC00059_A1156UserOTPLastDateRequestCode ;
      private bool[] BC00059_n1156UserOTPLastDateRequestCode ;
      private short[] BC00059_A1149UserOTPFailedAttempts ;
      private bool[] BC00059_n1149UserOTPFailedAttempts ;
      private bool[] BC00059_A1163UserTOTPEnable ;
      private bool[] BC00059_n1163UserTOTPEnable ;
      private string[] BC00059_A1159UserTOTPSecretKey ;
      private bool[] BC00059_n1159UserTOTPSecretKey ;
      private short[] BC00059_A1141UserFailedLoginAttempts ;
      private bool[] BC00059_n1141UserFailedLoginAttempts ;
      private DateTime[] BC00059_A1155UserLastFailedLoginAttempt ;
      private bool[] BC00059_n1155UserLastFailedLoginAttempt ;
      private string[] BC00059_A1181UserLngId ;
      private bool[] BC00059_n1181UserLngId ;
      private DateTime[] BC00059_A940UserCreDate ;
      private bool[] BC00059_n940UserCreDate ;
      private DateTime[] BC00059_A942UserUpdDate ;
      private bool[] BC00059_n942UserUpdDate ;
      private string[] BC00059_A510CountryId ;
      private bool[] BC00059_n510CountryId ;
      private string[] BC00059_A289UserPhoto ;
      private bool[] BC00059_n289UserPhoto ;
      /// <summary>
      /// Same user columns as the BC00059 buffers, except that UserName, UserNameSpace and
      /// UserAutTypeName each also have a null-flag array here.
      /// </summary>
      private string[] BC00057_A286UserGUID ;
      private string[] BC00057_A40UserName ;
      private bool[] BC00057_n40UserName ;
      private string[] BC00057_A941UserCreUser ;
      private bool[] BC00057_n941UserCreUser ;
      private string[] BC00057_A943UserUpdUser ;
      private bool[] BC00057_n943UserUpdUser ;
      private string[] BC00057_A437UserNameSpace ;
      private bool[] BC00057_n437UserNameSpace ;
      private string[] BC00057_A358UserAutTypeName ;
      private bool[] BC00057_n358UserAutTypeName ;
      private string[] BC00057_A42UserExtId ;
      private bool[] BC00057_n42UserExtId ;
      private string[] BC00057_A41UserEMail ;
      private string[] BC00057_A51UserPwd ;
      private string[] BC00057_A43UserFirstName ;
      private bool[] BC00057_n43UserFirstName ;
      private string[] BC00057_A44UserLastName ;
      private bool[] BC00057_n44UserLastName ;
      private DateTime[] BC00057_A46UserBirthday ;
      private bool[] BC00057_n46UserBirthday ;
      private string[] BC00057_A45UserGender ;
      private string[] BC00057_A40000UserPhoto_GXI ;
      private bool[] BC00057_n40000UserPhoto_GXI ;
      private string[] BC00057_A1036UserURLImage ;
      private bool[] BC00057_n1036UserURLImage ;
      private string[] BC00057_A1037UserURLProf ;
      private bool[] BC00057_n1037UserURLProf ;
      private string[] BC00057_A513UserPhone ;
      private bool[] BC00057_n513UserPhone ;
      private string[] BC00057_A514UserAddress ;
      private bool[] BC00057_n514UserAddress ;
      private string[] BC00057_A515UserAddress2 ;
      private bool[] BC00057_n515UserAddress2 ;
      private string[] BC00057_A516UserCity ;
      private bool[] BC00057_n516UserCity ;
      private string[] BC00057_A517UserState ;
      private bool[] BC00057_n517UserState ;
      private string[] BC00057_A509UserPostCode ;
      private bool[] BC00057_n509UserPostCode ;
      private string[] BC00057_A518UserLng ;
      private bool[] BC00057_n518UserLng ;
      private string[] BC00057_A512UserTimeZone ;
      private bool[] BC00057_n512UserTimeZone ;
      private bool[] BC00057_A50UserNotRcvInf ;
      private bool[] BC00057_A59UserIsBlk ;
      private DateTime[] BC00057_A546UserBlkLastDate ;
      private bool[] BC00057_n546UserBlkLastDate ;
      private bool[] BC00057_A53UserIsAct ;
      private string[] BC00057_A54UserActKey ;
      private bool[] BC00057_n54UserActKey ;
      private DateTime[] BC00057_A55UserActDate ;
      private bool[] BC00057_n55UserActDate ;
      private bool[] BC00057_A57UserNotChgPwd ;
      private bool[] BC00057_A56UserChgPwdNexLog ;
      private bool[] BC00057_A58UserPwdNevExp ;
      private string[] BC00057_A256UserRecPwdKey ;
      private bool[] BC00057_n256UserRecPwdKey ;
      private DateTime[] BC00057_A500UserRecPwdKeyExp ;
      private bool[] BC00057_n500UserRecPwdKeyExp ;
      private short[] BC00057_A1160UserRecPwdKeyDailyNumber ;
      private bool[] BC00057_n1160UserRecPwdKeyDailyNumber ;
      private short[] BC00057_A1161UserRecPwdKeyMonthNumber ;
      private bool[] BC00057_n1161UserRecPwdKeyMonthNumber ;
      private DateTime[] BC00057_A1162UserRecPwdKeyLastDate ;
      private bool[] BC00057_n1162UserRecPwdKeyLastDate ;
      private DateTime[] BC00057_A52UserDateLastChgPwd ;
      private bool[] BC00057_n52UserDateLastChgPwd ;
      private DateTime[] BC00057_A739UserDateLastAuth ;
      private bool[] BC00057_n739UserDateLastAuth ;
      private bool[] BC00057_A1041UserDataReqComplete ;
      private string[] BC00057_A1042UserDataReqCompleteKey ;
      private bool[] BC00057_n1042UserDataReqCompleteKey ;
      private bool[] BC00057_A1040UserIsDevice ;
      private bool[] BC00057_A39UserIsDlt ;
      private string[] BC00057_A1102UserPwdEncryption ;
      private bool[] BC00057_n1102UserPwdEncryption ;
      private bool[] BC00057_A1154UserEnableTwoFactorAuth ;
      private bool[] BC00057_n1154UserEnableTwoFactorAuth ;
      private short[] BC00057_A1140UserOTPNumberLocked ;
      private bool[] BC00057_n1140UserOTPNumberLocked ;
      private DateTime[] BC00057_A1153UserOTPLastLockedDate ;
      private bool[] BC00057_n1153UserOTPLastLockedDate ;
      private short[] BC00057_A1143UserOTPDailyNumberCodes ;
      private bool[] BC00057_n1143UserOTPDailyNumberCodes ;
      private DateTime[] BC00057_A1156UserOTPLastDateRequestCode ;
      private bool[] BC00057_n1156UserOTPLastDateRequestCode ;
      private short[] BC00057_A1149UserOTPFailedAttempts ;
      private bool[] BC00057_n1149UserOTPFailedAttempts ;
      private bool[] BC00057_A1163UserTOTPEnable ;
      private bool[] BC00057_n1163UserTOTPEnable ;
      private string[] BC00057_A1159UserTOTPSecretKey ;
      private bool[] BC00057_n1159UserTOTPSecretKey ;
      private short[] BC00057_A1141UserFailedLoginAttempts ;
      private bool[] BC00057_n1141UserFailedLoginAttempts ;
      private DateTime[] BC00057_A1155UserLastFailedLoginAttempt ;
      private bool[] BC00057_n1155UserLastFailedLoginAttempt ;
      private string[] BC00057_A1181UserLngId ;
      private bool[] BC00057_n1181UserLngId ;
      private DateTime[] BC00057_A940UserCreDate ;
      private bool[] BC00057_n940UserCreDate ;
      private DateTime[] BC00057_A942UserUpdDate ;
      private bool[] BC00057_n942UserUpdDate ;
      private string[] BC00057_A510CountryId ;
      private bool[] BC00057_n510CountryId ;
      private string[] BC00057_A289UserPhoto ;
      private bool[] BC00057_n289UserPhoto ;
      /// <summary>
      /// Country id with its null flag, the only columns in this buffer set.
      /// </summary>
      private string[] BC00058_A510CountryId ;
      private bool[] BC00058_n510CountryId ;
      /// <summary>
      /// Holds the user GUID only.
      /// </summary>
      private string[] BC000510_A286UserGUID ;
      /// <summary>
      /// Same user columns and null flags as the BC00059 buffers.
      /// </summary>
      private string[] BC00056_A286UserGUID ;
      private string[] BC00056_A40UserName ;
      private string[] BC00056_A941UserCreUser ;
      private bool[] BC00056_n941UserCreUser ;
      private string[] BC00056_A943UserUpdUser ;
      private bool[] BC00056_n943UserUpdUser ;
      private string[] BC00056_A437UserNameSpace ;
      private string[] BC00056_A358UserAutTypeName ;
      private string[] BC00056_A42UserExtId ;
      private bool[] BC00056_n42UserExtId ;
      private string[] BC00056_A41UserEMail ;
      private string[] BC00056_A51UserPwd ;
      private string[] BC00056_A43UserFirstName ;
      private bool[] BC00056_n43UserFirstName ;
      private string[] BC00056_A44UserLastName ;
      private bool[] BC00056_n44UserLastName ;
      private DateTime[] BC00056_A46UserBirthday ;
      private bool[] BC00056_n46UserBirthday ;
      private string[] BC00056_A45UserGender ;
      private string[] BC00056_A40000UserPhoto_GXI ;
      private bool[] BC00056_n40000UserPhoto_GXI ;
      private string[] BC00056_A1036UserURLImage ;
      private bool[] BC00056_n1036UserURLImage ;
      private string[] BC00056_A1037UserURLProf ;
      private bool[] BC00056_n1037UserURLProf ;
      private string[] BC00056_A513UserPhone ;
      private bool[] BC00056_n513UserPhone ;
      private string[] BC00056_A514UserAddress ;
      private bool[] BC00056_n514UserAddress ;
      private string[] BC00056_A515UserAddress2 ;
      private bool[] BC00056_n515UserAddress2 ;
      private string[] BC00056_A516UserCity ;
      private bool[] BC00056_n516UserCity ;
      private string[] BC00056_A517UserState ;
      private bool[] BC00056_n517UserState ;
      private string[] BC00056_A509UserPostCode ;
      private bool[] BC00056_n509UserPostCode ;
      private string[] BC00056_A518UserLng ;
      private bool[] BC00056_n518UserLng ;
      private string[] BC00056_A512UserTimeZone ;
      private bool[] BC00056_n512UserTimeZone ;
      private bool[] BC00056_A50UserNotRcvInf ;
      private bool[] BC00056_A59UserIsBlk ;
      private DateTime[] BC00056_A546UserBlkLastDate ;
      private bool[] BC00056_n546UserBlkLastDate ;
      private bool[] BC00056_A53UserIsAct ;
      private string[] BC00056_A54UserActKey ;
      private bool[] BC00056_n54UserActKey ;
      private DateTime[] BC00056_A55UserActDate ;
      private bool[] BC00056_n55UserActDate ;
      private bool[] BC00056_A57UserNotChgPwd ;
      private bool[] BC00056_A56UserChgPwdNexLog ;
      private bool[] BC00056_A58UserPwdNevExp ;
      private string[] BC00056_A256UserRecPwdKey ;
      private bool[] BC00056_n256UserRecPwdKey ;
      private DateTime[] BC00056_A500UserRecPwdKeyExp ;
      private bool[] BC00056_n500UserRecPwdKeyExp ;
      private short[] BC00056_A1160UserRecPwdKeyDailyNumber ;
      private bool[] BC00056_n1160UserRecPwdKeyDailyNumber ;
      private short[] BC00056_A1161UserRecPwdKeyMonthNumber ;
      private bool[] BC00056_n1161UserRecPwdKeyMonthNumber ;
      private DateTime[] BC00056_A1162UserRecPwdKeyLastDate ;
      private bool[] BC00056_n1162UserRecPwdKeyLastDate ;
      private DateTime[] BC00056_A52UserDateLastChgPwd ;
      private bool[] BC00056_n52UserDateLastChgPwd ;
      private DateTime[] BC00056_A739UserDateLastAuth ;
      private bool[] BC00056_n739UserDateLastAuth ;
      private bool[] BC00056_A1041UserDataReqComplete ;
      private string[] BC00056_A1042UserDataReqCompleteKey ;
      private bool[] BC00056_n1042UserDataReqCompleteKey ;
      private bool[] BC00056_A1040UserIsDevice ;
      private bool[] BC00056_A39UserIsDlt ;
      private string[] BC00056_A1102UserPwdEncryption ;
      private bool[] BC00056_n1102UserPwdEncryption ;
      private bool[] BC00056_A1154UserEnableTwoFactorAuth ;
      private bool[] BC00056_n1154UserEnableTwoFactorAuth ;
      private short[] BC00056_A1140UserOTPNumberLocked ;
      private bool[] BC00056_n1140UserOTPNumberLocked ;
      private DateTime[] BC00056_A1153UserOTPLastLockedDate ;
      private bool[] BC00056_n1153UserOTPLastLockedDate ;
      private short[] BC00056_A1143UserOTPDailyNumberCodes ;
      private bool[] BC00056_n1143UserOTPDailyNumberCodes ;
      private DateTime[] BC00056_A1156UserOTPLastDateRequestCode ;
      private bool[] BC00056_n1156UserOTPLastDateRequestCode ;
      private short[] BC00056_A1149UserOTPFailedAttempts ;
      private bool[] BC00056_n1149UserOTPFailedAttempts ;
      private bool[] BC00056_A1163UserTOTPEnable ;
      private bool[] BC00056_n1163UserTOTPEnable ;
      private string[] BC00056_A1159UserTOTPSecretKey ;
      private bool[] BC00056_n1159UserTOTPSecretKey ;
      private short[] BC00056_A1141UserFailedLoginAttempts ;
      private bool[] BC00056_n1141UserFailedLoginAttempts ;
      private DateTime[] BC00056_A1155UserLastFailedLoginAttempt ;
      private bool[] BC00056_n1155UserLastFailedLoginAttempt ;
      private string[] BC00056_A1181UserLngId ;
      private bool[] BC00056_n1181UserLngId ;
      private DateTime[] BC00056_A940UserCreDate ;
      private bool[] BC00056_n940UserCreDate ;
      private DateTime[] BC00056_A942UserUpdDate ;
      private bool[] BC00056_n942UserUpdDate ;
      private string[] BC00056_A510CountryId ;
      private bool[] BC00056_n510CountryId ;
      private string[] BC00056_A289UserPhoto ;
      private bool[] BC00056_n289UserPhoto ;
      /// <summary>
      /// Per-user property rows: the user GUID with a property id and a token.
      /// </summary>
      private string[] BC000515_A286UserGUID ;
      private string[] BC000515_A1164UserPropID ;
      private string[] BC000515_A1165UserPropToken ;
      /// <summary>
      /// Pairs of user GUID and attribute id.
      /// </summary>
      private string[] BC000516_A286UserGUID ;
      private string[] BC000516_A68UserAttId ;
      /// <summary>
      /// User GUID with an integer repository id.
      /// </summary>
      private string[] BC000517_A286UserGUID ;
      private int[] BC000517_A1RepId ;
      /// <summary>
      /// User GUID with a password-history date.
      /// </summary>
      private string[] BC000518_A286UserGUID ;
      private DateTime[] BC000518_A75UserHisPwdDate ;
      /// <summary>
      /// Same user columns and null flags as the BC00059 buffers.
      /// </summary>
      private string[] BC000519_A286UserGUID ;
      private string[] BC000519_A40UserName ;
      private string[] BC000519_A941UserCreUser ;
      private bool[] BC000519_n941UserCreUser ;
      private string[] BC000519_A943UserUpdUser ;
      private bool[] BC000519_n943UserUpdUser ;
      private string[] BC000519_A437UserNameSpace ;
      private string[] BC000519_A358UserAutTypeName ;
      private string[] BC000519_A42UserExtId ;
      private bool[] BC000519_n42UserExtId ;
      private string[] BC000519_A41UserEMail ;
      private string[] BC000519_A51UserPwd ;
      private string[] BC000519_A43UserFirstName ;
      private bool[] BC000519_n43UserFirstName ;
      private string[] BC000519_A44UserLastName ;
      private bool[] BC000519_n44UserLastName ;
      private DateTime[] BC000519_A46UserBirthday ;
      private bool[] BC000519_n46UserBirthday ;
      private string[] BC000519_A45UserGender ;
      private string[] BC000519_A40000UserPhoto_GXI ;
      private bool[] BC000519_n40000UserPhoto_GXI ;
      private string[] BC000519_A1036UserURLImage ;
      private bool[] BC000519_n1036UserURLImage ;
      private string[] BC000519_A1037UserURLProf ;
      private bool[] BC000519_n1037UserURLProf ;
      private string[] BC000519_A513UserPhone ;
      private bool[] BC000519_n513UserPhone ;
      private string[] BC000519_A514UserAddress ;
      private bool[] BC000519_n514UserAddress ;
      private string[] BC000519_A515UserAddress2 ;
      private bool[] BC000519_n515UserAddress2 ;
      private string[] BC000519_A516UserCity ;
      private bool[] BC000519_n516UserCity ;
      private string[] BC000519_A517UserState ;
      private bool[] BC000519_n517UserState ;
      private string[] BC000519_A509UserPostCode ;
      private bool[] BC000519_n509UserPostCode ;
      private string[] BC000519_A518UserLng ;
      private bool[] BC000519_n518UserLng ;
      private string[] BC000519_A512UserTimeZone ;
      private bool[] BC000519_n512UserTimeZone ;
      private bool[] BC000519_A50UserNotRcvInf ;
      private bool[] BC000519_A59UserIsBlk ;
      private DateTime[] BC000519_A546UserBlkLastDate ;
      private bool[] BC000519_n546UserBlkLastDate ;
      private bool[] BC000519_A53UserIsAct ;
      private string[] BC000519_A54UserActKey ;
      private bool[] BC000519_n54UserActKey ;
      private DateTime[] BC000519_A55UserActDate ;
      private bool[] BC000519_n55UserActDate ;
      private bool[] BC000519_A57UserNotChgPwd ;
      private bool[] BC000519_A56UserChgPwdNexLog ;
      private bool[] BC000519_A58UserPwdNevExp ;
      private string[] BC000519_A256UserRecPwdKey ;
      private bool[] BC000519_n256UserRecPwdKey ;
      private DateTime[] BC000519_A500UserRecPwdKeyExp ;
      private bool[] BC000519_n500UserRecPwdKeyExp ;
      private short[] BC000519_A1160UserRecPwdKeyDailyNumber ;
      private bool[] BC000519_n1160UserRecPwdKeyDailyNumber ;
      private short[] BC000519_A1161UserRecPwdKeyMonthNumber ;
      private bool[] BC000519_n1161UserRecPwdKeyMonthNumber ;
      private DateTime[] BC000519_A1162UserRecPwdKeyLastDate ;
      private bool[] BC000519_n1162UserRecPwdKeyLastDate ;
      private DateTime[] BC000519_A52UserDateLastChgPwd ;
      private bool[] BC000519_n52UserDateLastChgPwd ;
      private DateTime[] BC000519_A739UserDateLastAuth ;
      private bool[] BC000519_n739UserDateLastAuth ;
      private bool[] BC000519_A1041UserDataReqComplete ;
      private string[] BC000519_A1042UserDataReqCompleteKey ;
      private bool[] BC000519_n1042UserDataReqCompleteKey ;
      private bool[] BC000519_A1040UserIsDevice ;
      private bool[] BC000519_A39UserIsDlt ;
      private string[] BC000519_A1102UserPwdEncryption ;
      private bool[] BC000519_n1102UserPwdEncryption ;
      private bool[] BC000519_A1154UserEnableTwoFactorAuth ;
      private bool[] BC000519_n1154UserEnableTwoFactorAuth ;
      private short[] BC000519_A1140UserOTPNumberLocked ;
      private bool[] BC000519_n1140UserOTPNumberLocked ;
      private DateTime[] BC000519_A1153UserOTPLastLockedDate ;
      private bool[] BC000519_n1153UserOTPLastLockedDate ;
      private short[] BC000519_A1143UserOTPDailyNumberCodes ;
      private bool[] BC000519_n1143UserOTPDailyNumberCodes ;
      private DateTime[] BC000519_A1156UserOTPLastDateRequestCode ;
      private bool[] BC000519_n1156UserOTPLastDateRequestCode ;
      private short[] BC000519_A1149UserOTPFailedAttempts ;
      private bool[] BC000519_n1149UserOTPFailedAttempts ;
      private bool[] BC000519_A1163UserTOTPEnable ;
      private bool[] BC000519_n1163UserTOTPEnable ;
      private string[] BC000519_A1159UserTOTPSecretKey ;
      private bool[] BC000519_n1159UserTOTPSecretKey ;
      private short[] BC000519_A1141UserFailedLoginAttempts ;
      private bool[] BC000519_n1141UserFailedLoginAttempts ;
      private DateTime[] BC000519_A1155UserLastFailedLoginAttempt ;
      private bool[] BC000519_n1155UserLastFailedLoginAttempt ;
      private string[] BC000519_A1181UserLngId ;
      private bool[] BC000519_n1181UserLngId ;
      private DateTime[] BC000519_A940UserCreDate ;
      private bool[] BC000519_n940UserCreDate ;
      private DateTime[] BC000519_A942UserUpdDate ;
      private bool[] BC000519_n942UserUpdDate ;
      private string[] BC000519_A510CountryId ;
      private bool[] BC000519_n510CountryId ;
      private string[] BC000519_A289UserPhoto ;
      private bool[] BC000519_n289UserPhoto ;
      /// <summary>
      /// Attribute-level rows: user GUID, attribute id, the multi-value flag, and a token and a
      /// value, each with a null flag. BC00055, BC00054 and BC000525 carry the same columns, and
      /// BC000521 only the two keys.
      /// </summary>
      private string[] BC000520_A286UserGUID ;
      private string[] BC000520_A68UserAttId ;
      private bool[] BC000520_A70UserAttIsMV ;
      private string[] BC000520_A1123UserAttToken ;
      private bool[] BC000520_n1123UserAttToken ;
      private string[] BC000520_A71UserAttVal ;
      private bool[] BC000520_n71UserAttVal ;
      private string[] BC000521_A286UserGUID ;
      private string[] BC000521_A68UserAttId ;
      private string[] BC00055_A286UserGUID ;
      private string[] BC00055_A68UserAttId ;
      private bool[] BC00055_A70UserAttIsMV ;
      private string[] BC00055_A1123UserAttToken ;
      private bool[] BC00055_n1123UserAttToken ;
      private string[] BC00055_A71UserAttVal ;
      private bool[] BC00055_n71UserAttVal ;
      private string[] BC00054_A286UserGUID ;
      private string[] BC00054_A68UserAttId ;
      private bool[] BC00054_A70UserAttIsMV ;
      private string[] BC00054_A1123UserAttToken ;
      private bool[] BC00054_n1123UserAttToken ;
      private string[] BC00054_A71UserAttVal ;
      private bool[] BC00054_n71UserAttVal ;
      private string[] BC000525_A286UserGUID ;
      private string[] BC000525_A68UserAttId ;
      private bool[] BC000525_A70UserAttIsMV ;
      private string[] BC000525_A1123UserAttToken ;
      private bool[] BC000525_n1123UserAttToken ;
      private string[] BC000525_A71UserAttVal ;
      private bool[] BC000525_n71UserAttVal ;
      /// <summary>
      /// Multi-value rows: user GUID, attribute id, multi-value id and a nullable value. BC00053,
      /// BC00052 and BC000531 carry the same columns, and BC000527 only the three keys.
      /// </summary>
      private string[] BC000526_A286UserGUID ;
      private string[] BC000526_A68UserAttId ;
      private string[] BC000526_A72UserAttMVId ;
      private string[] BC000526_A73UserAttMVVal ;
      private bool[] BC000526_n73UserAttMVVal ;
      private string[] BC000527_A286UserGUID ;
      private string[] BC000527_A68UserAttId ;
      private string[] BC000527_A72UserAttMVId ;
      private string[] BC00053_A286UserGUID ;
      private string[] BC00053_A68UserAttId ;
      private string[] BC00053_A72UserAttMVId ;
      private string[] BC00053_A73UserAttMVVal ;
      private bool[] BC00053_n73UserAttMVVal ;
      private string[] BC00052_A286UserGUID ;
      private string[] BC00052_A68UserAttId ;
      private string[] BC00052_A72UserAttMVId ;
      private string[] BC00052_A73UserAttMVVal ;
      private bool[] BC00052_n73UserAttMVVal ;
      private string[] BC000531_A286UserGUID ;
      private string[] BC000531_A68UserAttId ;
      private string[] BC000531_A72UserAttMVId ;
      private string[] BC000531_A73UserAttMVVal ;
      private bool[] BC000531_n73UserAttMVVal ;
      private IDataStoreProvider pr_gam ;

      /// <summary>
      /// Standalone constructor: builds its own context and marks this instance as the main one,
      /// unlike the constructor that takes a caller's context.
      /// </summary>
      public user_bc( )
      {
         context = new Application.GxContext();
         // The data stores are loaded into the new context before the next two lines look them up
         // by name.
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");

         // Only this constructor sets the default theme; the context-taking constructor makes no
         // theme call.
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Embedded constructor: reuses the caller's context as given, so it loads no data stores,
      /// sets no theme and leaves IsMain false.
      /// </summary>
      public user_bc( Application.IGxContext context )
      {
         this.context = context;
         IsMain = false;

         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Runs the read, default and add steps in this order and ends in insert mode. Gx_mode
      /// becomes "INS" only after these calls, so the insert-only branches in standaloneModal see
      /// whatever mode was set before this method was called.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow05142( ) ;
         // standaloneNotModal sets Gx_BScreen to 0, which standaloneModal requires before it
         // applies any insert default.
         standaloneNotModal( ) ;
         InitializeNonKey05142( ) ;
         standaloneModal( ) ;
         AddRow05142( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Finishes a save. When trnEnded is 1 it posts the closing message, recomputes the
      /// standalone values and, after an insert, snapshots the new key and switches to "UPD", so
      /// the instance is left in update mode on the record just inserted.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            // The message is posted only when it is not blank after trimming trailing spaces, with
            // endTrnMsgCod as its code.
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // Copying the key into Z286UserGUID makes the snapshot match the inserted row before
            // the mode turns to "UPD".
            if ( IsIns( )  )
            {
               /* Save original values for change. */
               Z286UserGUID = A286UserGUID;
               SetMode( "UPD");
            }
         }
         // Cleared whether or not trnEnded was 1, so a message never carries over to the next
         // call.
         endTrnMsgTxt = "" ;
      }

      /// <summary>
      /// Always returns an empty string.
      /// </summary>
      public override String ToString( )
      {
         return "" ;
      }

      /// <summary>
      /// Always returns null.
      /// </summary>
      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return null;
      }

      /// <summary>
      /// Always returns true without doing any work.
      /// </summary>
      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Confirms the user level and then its attributes. A delete runs only the delete controls;
      /// any other mode runs the extended-table checks and, if they pass, snapshots the login
      /// through ZM05142(40). IsConfirmed is set only when the attribute pass also leaves AnyError
      /// at 0.
      /// </summary>
      protected void CONFIRM_050( )
      {
         BeforeValidate05142( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               // Delete mode skips the extended-table checks and the login snapshot, which belong
               // to insert and update.
               OnDeleteControls05142( ) ;
            }
            else
            {
               // Insert and update check the row against related tables before the login snapshot
               // is taken.
               CheckExtendedTable05142( ) ;
               if ( AnyError == 0 )
               {
                  // Key 40 copies only A724UserLogin into Z724UserLogin.
                  ZM05142( 40) ;
               }
               // Runs even when the checks failed, so the extended-table cursors are closed on
               // both paths.
               CloseExtendedTableCursors05142( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            // CONFIRM_05145 writes Gx_mode for each attribute row; saving it here lets the user
            // level get its own mode back afterwards.
            sMode142 = Gx_mode;
            CONFIRM_05145( ) ;
            if ( AnyError == 0 )
            {
               /* Restore parent mode. */
               Gx_mode = sMode142;
               IsConfirmed = 1;
            }
            /* Restore parent mode. */
            Gx_mode = sMode142;
         }
      }

      /// <summary>
      /// Validates each multi-value entry of the attribute at nGXsfl_145_idx, choosing insert,
      /// update or delete per entry, and writes the result back into the same SDT row.
      /// </summary>
      protected void CONFIRM_05146( )
      {
         nGXsfl_146_idx = 0;
         // The bound is the multi-value count of the attribute at nGXsfl_145_idx. Nothing in this
         // body increments nGXsfl_146_idx directly; the loop ends once the index, as left by the
         // calls it makes, reaches that count.
         while ( nGXsfl_146_idx < bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue.Count )
         {
            ReadRow05146( ) ;
            // With no mode set, the entry's mode comes from the lookup: an entry not found
            // (RcdFound146 at 0) becomes "INS", and a found one becomes "UPD".
            if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
            {
               if ( RcdFound146 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // A new entry that was never modified (insert mode with nIsMod_146 at 0) is skipped
            // entirely, including the write-back to its SDT row.
            if ( ! ( IsIns( )  && ( nIsMod_146 == 0 ) ) )
            {
               // GetKey05146 runs before the insert test, which then reads RcdFound146 again.
               GetKey05146( ) ;
               // Insert path: a found key means the entry already exists and is reported as a
               // duplicate primary key; an unfound key is validated as a new entry.
               if ( IsIns( )  && ! IsDlt( ) )
               {
                  if ( RcdFound146 == 0 )
                  {
                     Gx_mode = "INS";
                     // BeforeValidate05146 runs first, and the extended checks run only if it left
                     // AnyError at 0.
                     BeforeValidate05146( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable05146( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        // Extended-table cursors are closed even when the checks raised an error.
                        CloseExtendedTableCursors05146( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     // The message id is "GXM_noupdate" with the code "DuplicatePrimaryKey";
                     // setting AnyError stops every later check that tests it.
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // Existing-entry path: a delete reloads the stored entry and runs the delete
                  // controls; an update revalidates only when nIsMod_146 is nonzero, so an
                  // unchanged existing entry passes with no checks.
                  if ( RcdFound146 != 0 )
                  {
                     if ( IsDlt( ) )
                     {
                        // The entry is fetched by key and loaded before BeforeValidate05146 and
                        // the delete controls run.
                        Gx_mode = "DLT";
                        getByPrimaryKey05146( ) ;
                        Load05146( ) ;
                        BeforeValidate05146( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls05146( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_146 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate05146( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable05146( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors05146( ) ;
                              if ( AnyError == 0 )
                              {
                                 IsConfirmed = 1;
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     // An entry that is no longer stored is an error unless it was being deleted;
                     // deleting an entry that is already gone is accepted with no message.
                     if ( ! ( IsDlt( ) ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               /* Update SDT row */
               VarsToRow146( ((SdtUser_Attribute_MultiValue)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue.Item(nGXsfl_146_idx))) ;
            }
         }
      }

      /// <summary>
      /// Validates each attribute row of bcUser the same way CONFIRM_05146 validates multi-values,
      /// and once an attribute passes its own checks runs CONFIRM_05146 on its multi-values while
      /// nGXsfl_145_idx still points at it.
      /// </summary>
      protected void CONFIRM_05145( )
      {
         nGXsfl_145_idx = 0;
         // Walks bcUser's Attribute collection from index 0; as in CONFIRM_05146, this body does
         // not advance nGXsfl_145_idx itself.
         while ( nGXsfl_145_idx < bcUser.gxTpr_Attribute.Count )
         {
            ReadRow05145( ) ;
            // With no mode set, an attribute not found becomes "INS" and a found one becomes
            // "UPD".
            if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
            {
               if ( RcdFound145 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // An unmodified new attribute (insert mode with nIsMod_145 at 0) is skipped, so its
            // multi-values are not checked either.
            if ( ! ( IsIns( )  && ( nIsMod_145 == 0 ) ) )
            {
               GetKey05145( ) ;
               if ( IsIns( )  && ! IsDlt( ) )
               {
                  if ( RcdFound145 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate05145( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable05145( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors05145( ) ;
                        if ( AnyError == 0 )
                        {
                           /* Save parent mode. */
                           sMode145 = Gx_mode;
                           // The nested pass runs only after the attribute itself passed, and
                           // IsConfirmed is set only if the multi-values pass too; Gx_mode is
                           // restored on both outcomes.
                           CONFIRM_05146( ) ;
                           if ( AnyError == 0 )
                           {
                              /* Restore parent mode. */
                              Gx_mode = sMode145;
                              IsConfirmed = 1;
                           }
                           /* Restore parent mode. */
                           Gx_mode = sMode145;
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // A found attribute is either deleted or, when nIsMod_145 is nonzero,
                  // revalidated and then has its multi-values checked; a found attribute whose
                  // mark is 0 gets neither.
                  if ( RcdFound145 != 0 )
                  {
                     if ( IsDlt( ) )
                     {
                        // On delete the multi-value pass is not run from here; only the
                        // attribute's own delete controls are checked.
                        Gx_mode = "DLT";
                        getByPrimaryKey05145( ) ;
                        Load05145( ) ;
                        BeforeValidate05145( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls05145( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_145 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate05145( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable05145( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors05145( ) ;
                              if ( AnyError == 0 )
                              {
                                 /* Save parent mode. */
                                 sMode145 = Gx_mode;
                                 CONFIRM_05146( ) ;
                                 if ( AnyError == 0 )
                                 {
                                    /* Restore parent mode. */
                                    Gx_mode = sMode145;
                                    IsConfirmed = 1;
                                 }
                                 /* Restore parent mode. */
                                 Gx_mode = sMode145;
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     // As with multi-values, a missing attribute is an error unless it was being
                     // deleted.
                     if ( ! ( IsDlt( ) ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               /* Update SDT row */
               VarsToRow145( ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx))) ;
            }
         }
      }

      /// <summary>
      /// Only clears returnInSub.
      /// </summary>
      protected void E11052( )
      {
         returnInSub = false;
      }

      /// <summary>
      /// Copies current values into the Z snapshot, with the key choosing the set. 39 copies every
      /// user column except the GUID and photo columns, plus the login; 40 copies only the login; 0
      /// does both; -39, used right after a load, copies every stored column including GUID and
      /// photos but not the derived login. For example, ZM05142(0) sets Z40UserName and
      /// Z724UserLogin, while ZM05142(-39) sets Z289UserPhoto and leaves Z724UserLogin as it was.
      /// </summary>
      protected void ZM05142( short GX_JID )
      {
         if ( ( GX_JID == 39 ) || ( GX_JID == 0 ) )
         {
            Z40UserName = A40UserName;
            Z941UserCreUser = A941UserCreUser;
            Z943UserUpdUser = A943UserUpdUser;
            Z437UserNameSpace = A437UserNameSpace;
            Z358UserAutTypeName = A358UserAutTypeName;
            Z42UserExtId = A42UserExtId;
            Z41UserEMail = A41UserEMail;
            Z51UserPwd = A51UserPwd;
            Z43UserFirstName = A43UserFirstName;
            Z44UserLastName = A44UserLastName;
            Z46UserBirthday = A46UserBirthday;
            Z45UserGender = A45UserGender;
            Z1036UserURLImage = A1036UserURLImage;
            Z1037UserURLProf = A1037UserURLProf;
            Z513UserPhone = A513UserPhone;
            Z514UserAddress = A514UserAddress;
            Z515UserAddress2 = A515UserAddress2;
            Z516UserCity = A516UserCity;
            Z517UserState = A517UserState;
            Z509UserPostCode = A509UserPostCode;
            Z518UserLng = A518UserLng;
            Z512UserTimeZone = A512UserTimeZone;
            Z50UserNotRcvInf = A50UserNotRcvInf;
            Z59UserIsBlk = A59UserIsBlk;
            Z546UserBlkLastDate = A546UserBlkLastDate;
            Z53UserIsAct = A53UserIsAct;
            Z54UserActKey = A54UserActKey;
            Z55UserActDate = A55UserActDate;
            Z57UserNotChgPwd = A57UserNotChgPwd;
            Z56UserChgPwdNexLog = A56UserChgPwdNexLog;
            Z58UserPwdNevExp = A58UserPwdNevExp;
            Z256UserRecPwdKey = A256UserRecPwdKey;
            Z500UserRecPwdKeyExp = A500UserRecPwdKeyExp;
            Z1160UserRecPwdKeyDailyNumber = A1160UserRecPwdKeyDailyNumber;
            Z1161UserRecPwdKeyMonthNumber = A1161UserRecPwdKeyMonthNumber;
            Z1162UserRecPwdKeyLastDate = A1162UserRecPwdKeyLastDate;
            Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
            Z739UserDateLastAuth = A739UserDateLastAuth;
            Z1041UserDataReqComplete = A1041UserDataReqComplete;
            Z1042UserDataReqCompleteKey = A1042UserDataReqCompleteKey;
            Z1040UserIsDevice = A1040UserIsDevice;
            Z39UserIsDlt = A39UserIsDlt;
            Z1102UserPwdEncryption = A1102UserPwdEncryption;
            Z1154UserEnableTwoFactorAuth = A1154UserEnableTwoFactorAuth;
            Z1140UserOTPNumberLocked = A1140UserOTPNumberLocked;
            Z1153UserOTPLastLockedDate = A1153UserOTPLastLockedDate;
            Z1143UserOTPDailyNumberCodes = A1143UserOTPDailyNumberCodes;
            Z1156UserOTPLastDateRequestCode = A1156UserOTPLastDateRequestCode;
            Z1149UserOTPFailedAttempts = A1149UserOTPFailedAttempts;
            Z1163UserTOTPEnable = A1163UserTOTPEnable;
            Z1159UserTOTPSecretKey = A1159UserTOTPSecretKey;
            Z1141UserFailedLoginAttempts = A1141UserFailedLoginAttempts;
            Z1155UserLastFailedLoginAttempt = A1155UserLastFailedLoginAttempt;
            Z1181UserLngId = A1181UserLngId;
            Z940UserCreDate = A940UserCreDate;
            Z942UserUpdDate = A942UserUpdDate;
            Z510CountryId = A510CountryId;
            Z724UserLogin = A724UserLogin;
         }
         // Keys 40 and 0 both reach this, so for key 0 the login is copied again right after the
         // block above.
         if ( ( GX_JID == 40 ) || ( GX_JID == 0 ) )
         {
            Z724UserLogin = A724UserLogin;
         }
         // Unlike key 39, this set includes the key and both photo columns, so the snapshot
         // mirrors a complete stored row.
         if ( GX_JID == -39 )
         {
            Z286UserGUID = A286UserGUID;
            Z40UserName = A40UserName;
            Z941UserCreUser = A941UserCreUser;
            Z943UserUpdUser = A943UserUpdUser;
            Z437UserNameSpace = A437UserNameSpace;
            Z358UserAutTypeName = A358UserAutTypeName;
            Z42UserExtId = A42UserExtId;
            Z41UserEMail = A41UserEMail;
            Z51UserPwd = A51UserPwd;
            Z43UserFirstName = A43UserFirstName;
            Z44UserLastName = A44UserLastName;
            Z46UserBirthday = A46UserBirthday;
            Z45UserGender = A45UserGender;
            Z289UserPhoto = A289UserPhoto;
            Z40000UserPhoto_GXI = A40000UserPhoto_GXI;
            Z1036UserURLImage = A1036UserURLImage;
            Z1037UserURLProf = A1037UserURLProf;
            Z513UserPhone = A513UserPhone;
            Z514UserAddress = A514UserAddress;
            Z515UserAddress2 = A515UserAddress2;
            Z516UserCity = A516UserCity;
            Z517UserState = A517UserState;
            Z509UserPostCode = A509UserPostCode;
            Z518UserLng = A518UserLng;
            Z512UserTimeZone = A512UserTimeZone;
            Z50UserNotRcvInf = A50UserNotRcvInf;
            Z59UserIsBlk = A59UserIsBlk;
            Z546UserBlkLastDate = A546UserBlkLastDate;
            Z53UserIsAct = A53UserIsAct;
            Z54UserActKey = A54UserActKey;
            Z55UserActDate = A55UserActDate;
            Z57UserNotChgPwd = A57UserNotChgPwd;
            Z56UserChgPwdNexLog = A56UserChgPwdNexLog;
            Z58UserPwdNevExp = A58UserPwdNevExp;
            Z256UserRecPwdKey = A256UserRecPwdKey;
            Z500UserRecPwdKeyExp = A500UserRecPwdKeyExp;
            Z1160UserRecPwdKeyDailyNumber = A1160UserRecPwdKeyDailyNumber;
            Z1161UserRecPwdKeyMonthNumber = A1161UserRecPwdKeyMonthNumber;
            Z1162UserRecPwdKeyLastDate = A1162UserRecPwdKeyLastDate;
            Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
            Z739UserDateLastAuth = A739UserDateLastAuth;
            Z1041UserDataReqComplete = A1041UserDataReqComplete;
            Z1042UserDataReqCompleteKey = A1042UserDataReqCompleteKey;
            Z1040UserIsDevice = A1040UserIsDevice;
            Z39UserIsDlt = A39UserIsDlt;
            Z1102UserPwdEncryption = A1102UserPwdEncryption;
            Z1154UserEnableTwoFactorAuth = A1154UserEnableTwoFactorAuth;
            Z1140UserOTPNumberLocked = A1140UserOTPNumberLocked;
            Z1153UserOTPLastLockedDate = A1153UserOTPLastLockedDate;
            Z1143UserOTPDailyNumberCodes = A1143UserOTPDailyNumberCodes;
            Z1156UserOTPLastDateRequestCode = A1156UserOTPLastDateRequestCode;
            Z1149UserOTPFailedAttempts = A1149UserOTPFailedAttempts;
            Z1163UserTOTPEnable = A1163UserTOTPEnable;
            Z1159UserTOTPSecretKey = A1159UserTOTPSecretKey;
            Z1141UserFailedLoginAttempts = A1141UserFailedLoginAttempts;
            Z1155UserLastFailedLoginAttempt = A1155UserLastFailedLoginAttempt;
            Z1181UserLngId = A1181UserLngId;
            Z940UserCreDate = A940UserCreDate;
            Z942UserUpdDate = A942UserUpdDate;
            Z510CountryId = A510CountryId;
         }
      }

      /// <summary>
      /// Resets Gx_BScreen to 0, which opens the insert-default gate in standaloneModal.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Refreshes the current time and the logged-in user GUID, then fills insert defaults for
      /// fields still at their empty value, each only in insert mode with Gx_BScreen at 0. A
      /// default is skipped when the caller already supplied a value, so a supplied GUID, creation
      /// date or gender is kept.
      /// </summary>
      protected void standaloneModal( )
      {
         // In display mode the clock and the logged-in user lookup are skipped; every default
         // below is insert-only anyway.
         if ( ! IsDsp( ) )
         {
            AV25Now = DateTimeUtil.Now( context);
         }
         if ( ! IsDsp( ) )
         {
            // Seeding and copying back means AV27UserGUIDLoged ends up holding whatever
            // getuserguidloged returned.
            GXt_char1 = AV27UserGUIDLoged;
            new getuserguidloged(context ).execute( out  GXt_char1) ;
            AV27UserGUIDLoged = GXt_char1;
         }
         // A blank creating user (empty after trimming trailing spaces) becomes the logged-in
         // GUID, and its null flag is cleared so the value is not marked null.
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A941UserCreUser)) && ( Gx_BScreen == 0 ) )
         {
            A941UserCreUser = AV27UserGUIDLoged;
            n941UserCreUser = false;
         }
         // Flags such as this one that are false on insert simply stay false; only
         // UserDataReqComplete below is turned to true.
         if ( IsIns( )  && (false==A1040UserIsDevice) && ( Gx_BScreen == 0 ) )
         {
            A1040UserIsDevice = false;
         }
         // Here false is replaced with true, so an insert passing through this method with
         // Gx_BScreen at 0 always ends with this flag true, whatever the caller sent.
         if ( IsIns( )  && (false==A1041UserDataReqComplete) && ( Gx_BScreen == 0 ) )
         {
            A1041UserDataReqComplete = true;
         }
         if ( IsIns( )  && (false==A53UserIsAct) && ( Gx_BScreen == 0 ) )
         {
            A53UserIsAct = false;
         }
         if ( IsIns( )  && (false==A50UserNotRcvInf) && ( Gx_BScreen == 0 ) )
         {
            A50UserNotRcvInf = false;
         }
         // DateTime.MinValue stands for an unset date, so only an unset creation date is replaced
         // by AV25Now, and its null flag is cleared.
         if ( IsIns( )  && ( DateTime.MinValue == A940UserCreDate ) && ( Gx_BScreen == 0 ) )
         {
            A940UserCreDate = AV25Now;
            n940UserCreDate = false;
         }
         // A blank key gets a new GUID from gamgenerateguid; a caller-supplied GUID is kept, so
         // the new record takes the caller's key.
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A286UserGUID)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A286UserGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A286UserGUID = GXt_char1;
         }
         // A blank gender defaults to "N".
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) && ( Gx_BScreen == 0 ) )
         {
            A45UserGender = "N";
         }
         if ( IsIns( )  && (false==A59UserIsBlk) && ( Gx_BScreen == 0 ) )
         {
            A59UserIsBlk = false;
         }
         if ( IsIns( )  && (false==A39UserIsDlt) && ( Gx_BScreen == 0 ) )
         {
            A39UserIsDlt = false;
         }
         if ( IsIns( )  && (false==A57UserNotChgPwd) && ( Gx_BScreen == 0 ) )
         {
            A57UserNotChgPwd = false;
         }
         if ( IsIns( )  && (false==A56UserChgPwdNexLog) && ( Gx_BScreen == 0 ) )
         {
            A56UserChgPwdNexLog = false;
         }
         if ( IsIns( )  && (false==A58UserPwdNevExp) && ( Gx_BScreen == 0 ) )
         {
            A58UserPwdNevExp = false;
         }
         // An unset last-password-change date becomes the same AV25Now used for the creation date,
         // and its null flag is cleared.
         if ( IsIns( )  && ( DateTime.MinValue == A52UserDateLastChgPwd ) && ( Gx_BScreen == 0 ) )
         {
            A52UserDateLastChgPwd = AV25Now;
            n52UserDateLastChgPwd = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( Gx_BScreen == 0 ) )
         {
         }
      }

      /// <summary>
      /// Reads the user row for A286UserGUID from cursor 7 into the A fields and null flags,
      /// snapshots it with ZM05142(-39), closes the cursor and then applies the load actions. The
      /// key is only an input here and is not overwritten from the buffer.
      /// </summary>
      protected void Load05142( )
      {
         /* Using cursor BC00059 */
         pr_default.execute(7, new Object[] {A286UserGUID});
         // Any status other than 101 is treated as a found row; on 101 the A fields keep the
         // values they held before.
         if ( (pr_default.getStatus(7) != 101) )
         {
            RcdFound142 = 1;
            // Each value and null flag is copied from element 0 of its buffer array, so only the
            // first fetched row is used.
            A40UserName = BC00059_A40UserName[0];
            A941UserCreUser = BC00059_A941UserCreUser[0];
            n941UserCreUser = BC00059_n941UserCreUser[0];
            A943UserUpdUser = BC00059_A943UserUpdUser[0];
            n943UserUpdUser = BC00059_n943UserUpdUser[0];
            A437UserNameSpace = BC00059_A437UserNameSpace[0];
            A358UserAutTypeName = BC00059_A358UserAutTypeName[0];
            A42UserExtId = BC00059_A42UserExtId[0];
            n42UserExtId = BC00059_n42UserExtId[0];
            A41UserEMail = BC00059_A41UserEMail[0];
            A51UserPwd = BC00059_A51UserPwd[0];
            A43UserFirstName = BC00059_A43UserFirstName[0];
            n43UserFirstName = BC00059_n43UserFirstName[0];
            A44UserLastName = BC00059_A44UserLastName[0];
            n44UserLastName = BC00059_n44UserLastName[0];
            A46UserBirthday = BC00059_A46UserBirthday[0];
            n46UserBirthday = BC00059_n46UserBirthday[0];
            A45UserGender = BC00059_A45UserGender[0];
            A40000UserPhoto_GXI = BC00059_A40000UserPhoto_GXI[0];
            n40000UserPhoto_GXI = BC00059_n40000UserPhoto_GXI[0];
            A1036UserURLImage = BC00059_A1036UserURLImage[0];
            n1036UserURLImage = BC00059_n1036UserURLImage[0];
            A1037UserURLProf = BC00059_A1037UserURLProf[0];
            n1037UserURLProf = BC00059_n1037UserURLProf[0];
            A513UserPhone = BC00059_A513UserPhone[0];
            n513UserPhone = BC00059_n513UserPhone[0];
            A514UserAddress = BC00059_A514UserAddress[0];
            n514UserAddress = BC00059_n514UserAddress[0];
            A515UserAddress2 = BC00059_A515UserAddress2[0];
            n515UserAddress2 = BC00059_n515UserAddress2[0];
            A516UserCity = BC00059_A516UserCity[0];
            n516UserCity = BC00059_n516UserCity[0];
            A517UserState = BC00059_A517UserState[0];
            n517UserState = BC00059_n517UserState[0];
            A509UserPostCode = BC00059_A509UserPostCode[0];
            n509UserPostCode = BC00059_n509UserPostCode[0];
            A518UserLng = BC00059_A518UserLng[0];
            n518UserLng = BC00059_n518UserLng[0];
            A512UserTimeZone = BC00059_A512UserTimeZone[0];
            n512UserTimeZone = BC00059_n512UserTimeZone[0];
            A50UserNotRcvInf = BC00059_A50UserNotRcvInf[0];
            A59UserIsBlk = BC00059_A59UserIsBlk[0];
            A546UserBlkLastDate = BC00059_A546UserBlkLastDate[0];
            n546UserBlkLastDate = BC00059_n546UserBlkLastDate[0];
            A53UserIsAct = BC00059_A53UserIsAct[0];
            A54UserActKey = BC00059_A54UserActKey[0];
            n54UserActKey = BC00059_n54UserActKey[0];
            A55UserActDate = BC00059_A55UserActDate[0];
            n55UserActDate = BC00059_n55UserActDate[0];
            A57UserNotChgPwd = BC00059_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = BC00059_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = BC00059_A58UserPwdNevExp[0];
            A256UserRecPwdKey = BC00059_A256UserRecPwdKey[0];
            n256UserRecPwdKey = BC00059_n256UserRecPwdKey[0];
            A500UserRecPwdKeyExp = BC00059_A500UserRecPwdKeyExp[0];
            n500UserRecPwdKeyExp = BC00059_n500UserRecPwdKeyExp[0];
            A1160UserRecPwdKeyDailyNumber = BC00059_A1160UserRecPwdKeyDailyNumber[0];
            n1160UserRecPwdKeyDailyNumber = BC00059_n1160UserRecPwdKeyDailyNumber[0];
            A1161UserRecPwdKeyMonthNumber = BC00059_A1161UserRecPwdKeyMonthNumber[0];
            n1161UserRecPwdKeyMonthNumber = BC00059_n1161UserRecPwdKeyMonthNumber[0];
            A1162UserRecPwdKeyLastDate = BC00059_A1162UserRecPwdKeyLastDate[0];
            n1162UserRecPwdKeyLastDate = BC00059_n1162UserRecPwdKeyLastDate[0];
            A52UserDateLastChgPwd = BC00059_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = BC00059_n52UserDateLastChgPwd[0];
            A739UserDateLastAuth = BC00059_A739UserDateLastAuth[0];
            n739UserDateLastAuth = BC00059_n739UserDateLastAuth[0];
            A1041UserDataReqComplete = BC00059_A1041UserDataReqComplete[0];
            A1042UserDataReqCompleteKey = BC00059_A1042UserDataReqCompleteKey[0];
            n1042UserDataReqCompleteKey = BC00059_n1042UserDataReqCompleteKey[0];
            A1040UserIsDevice = BC00059_A1040UserIsDevice[0];
            A39UserIsDlt = BC00059_A39UserIsDlt[0];
            A1102UserPwdEncryption = BC00059_A1102UserPwdEncryption[0];
            n1102UserPwdEncryption = BC00059_n1102UserPwdEncryption[0];
            A1154UserEnableTwoFactorAuth = BC00059_A1154UserEnableTwoFactorAuth[0];
            n1154UserEnableTwoFactorAuth = BC00059_n1154UserEnableTwoFactorAuth[0];
            A1140UserOTPNumberLocked = BC00059_A1140UserOTPNumberLocked[0];
            n1140UserOTPNumberLocked = BC00059_n1140UserOTPNumberLocked[0];
            A1153UserOTPLastLockedDate = BC00059_A1153UserOTPLastLockedDate[0];
            n1153UserOTPLastLockedDate = BC00059_n1153UserOTPLastLockedDate[0];
            A1143UserOTPDailyNumberCodes = BC00059_A1143UserOTPDailyNumberCodes[0];
            n1143UserOTPDailyNumberCodes = BC00059_n1143UserOTPDailyNumberCodes[0];
            A1156UserOTPLastDateRequestCode = BC00059_A1156UserOTPLastDateRequestCode[0];
            n1156UserOTPLastDateRequestCode = BC00059_n1156UserOTPLastDateRequestCode[0];
            A1149UserOTPFailedAttempts = BC00059_A1149UserOTPFailedAttempts[0];
            n1149UserOTPFailedAttempts = BC00059_n1149UserOTPFailedAttempts[0];
            A1163UserTOTPEnable = BC00059_A1163UserTOTPEnable[0];
            n1163UserTOTPEnable = BC00059_n1163UserTOTPEnable[0];
            A1159UserTOTPSecretKey = BC00059_A1159UserTOTPSecretKey[0];
            n1159UserTOTPSecretKey = BC00059_n1159UserTOTPSecretKey[0];
            A1141UserFailedLoginAttempts = BC00059_A1141UserFailedLoginAttempts[0];
            n1141UserFailedLoginAttempts = BC00059_n1141UserFailedLoginAttempts[0];
            A1155UserLastFailedLoginAttempt = BC00059_A1155UserLastFailedLoginAttempt[0];
            n1155UserLastFailedLoginAttempt = BC00059_n1155UserLastFailedLoginAttempt[0];
            A1181UserLngId = BC00059_A1181UserLngId[0];
            n1181UserLngId = BC00059_n1181UserLngId[0];
            A940UserCreDate = BC00059_A940UserCreDate[0];
            n940UserCreDate = BC00059_n940UserCreDate[0];
            A942UserUpdDate = BC00059_A942UserUpdDate[0];
            n942UserUpdDate = BC00059_n942UserUpdDate[0];
            A510CountryId = BC00059_A510CountryId[0];
            n510CountryId = BC00059_n510CountryId[0];
            A289UserPhoto = BC00059_A289UserPhoto[0];
            n289UserPhoto = BC00059_n289UserPhoto[0];
            // The snapshot is taken right after the copy, so the Z fields hold exactly the stored
            // values, including the GUID and photo columns.
            ZM05142( -39) ;
         }
         // The cursor is closed whether or not a row was found.
         pr_default.close(7);
         // Runs even when no row was found, deriving the login from whatever the A fields hold at
         // that point.
         OnLoadActions05142( ) ;
      }

      /// <summary>
      /// Normalizes the user name and derives the login from it, then stamps the block date under
      /// the conditions given below.
      /// </summary>
      protected void OnLoadActions05142( )
      {
         // The name is lowercased and trimmed in place, so later steps see the normalized name and
         // the login below is built from it.
         A40UserName = StringUtil.Trim( StringUtil.Lower( A40UserName));
         // The login is namespace, authentication type and user name joined by single backslashes,
         // the first two also trimmed and lowercased. For example, namespace " MyApp ", type
         // "Local" and name " Alice " give user name "alice" and login "myapp\local\alice".
         A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
         // The block date is set to the current time when a user is inserted already blocked, or when an update
         // changes the blocked flag. O59UserIsBlk must hold the stored value from before the edit,
         // or every update would look like a change.
         if ( IsIns( )  && A59UserIsBlk )
         {
            A546UserBlkLastDate = DateTimeUtil.Now( context);
            n546UserBlkLastDate = false;
            n546UserBlkLastDate = false;
         }
         else if ( IsUpd( )  && ( O59UserIsBlk != A59UserIsBlk ) )
         {
            A546UserBlkLastDate = DateTimeUtil.Now( context);
            n546UserBlkLastDate = false;
            n546UserBlkLastDate = false;
         }
      }
   }
}
