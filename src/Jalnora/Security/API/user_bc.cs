/*
 * Holds the working state of one user record handled as a business component, together with its
 * nested attribute rows and each attribute's list of values. Each stored column is kept as an
 * A-prefixed field with a Z-prefixed twin, plus n-prefixed null flags for the nullable ones.
 * AfterTrn refreshes the Z key from the A key after an insert. CONFIRM_050 checks the user level
 * and then calls CONFIRM_05145. CONFIRM_05146 walks the value entries of the attribute selected by
 * nGXsfl_145_idx. All levels share Gx_mode, AnyError and IsConfirmed, so a step's mode change or
 * error is seen by the steps after it.
 */
namespace Jalnora.Security.API {
  using System;
  using GeneXus.Http.Server;
  using GeneXus.Data.NTier;
  using GeneXus.Utils;
  public partial class user_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
  {
     /// <summary>
     /// Set to 1 once a confirm pass finishes without errors. CONFIRM_050 sets it only after the
     /// child level has also passed, and CONFIRM_05146 sets it row by row.
     /// </summary>
     private short IsConfirmed ;
     private short IsModified ;
     /// <summary>
     /// Error flag shared by every level. Any step that sets it to 1 makes the later checks against
     /// zero skip their work, and nothing shown resets it back to 0.
     /// </summary>
     private short AnyError ;
     private short nKeyPressed ;
     /// <summary>
     /// Nonzero when the current value entry was changed. CONFIRM_05146 skips unchanged entries in
     /// insert mode and only revalidates changed ones in update mode.
     /// </summary>
     private short nIsMod_146 ;
     /// <summary>
     /// Nonzero when the current value entry's key was found. CONFIRM_05146 uses it to choose a
     /// mode and to tell a duplicate insert from an update.
     /// </summary>
     private short RcdFound146 ;
     private short nIsMod_145 ;
     private short RcdFound145 ;
     private short GX_JID ;
     private short Gx_BScreen ;
     private short RcdFound142 ;
     private short nRcdExists_145 ;
     private short Gxremove145 ;
     private short nRcdExists_146 ;
     private short Gxremove146 ;
     /// <summary>
     /// AfterTrn acts only when this equals 1 and clears it at once, so one finished transaction
     /// triggers that follow-up only once.
     /// </summary>
     private int trnEnded ;
     private String scmdbuf ;
     private String PreviousTooltip ;
     private String PreviousCaption ;
     /// <summary>
     /// Current operation: "INS", "UPD", "DLT" or empty. It is shared by the user level and its
     /// child levels, which is why CONFIRM_050 saves and restores it around CONFIRM_05145.
     /// </summary>
     private String Gx_mode ;
     /// <summary>
     /// Z286UserGUID is the Z key twin of A286UserGUID. AfterTrn copies the A value into it after
     /// an insert, so later key lookups use the record just created.
     /// </summary>
     private String Z286UserGUID ;
     private String A286UserGUID ;
     /// <summary>
     /// Holds the user-level Gx_mode while the attribute level runs and may overwrite it.
     /// </summary>
     private String sMode142 ;
     private String sMode145 ;
     private String Z437UserNameSpace ;
     private String A437UserNameSpace ;
     private String Z358UserAutTypeName ;
     private String A358UserAutTypeName ;
     private String Z51UserPwd ;
     private String A51UserPwd ;
     private String Z43UserFirstName ;
     private String A43UserFirstName ;
     private String Z44UserLastName ;
     private String A44UserLastName ;
     private String Z45UserGender ;
     private String A45UserGender ;
     private String Z513UserPhone ;
     private String A513UserPhone ;
     private String Z514UserAddress ;
     private String A514UserAddress ;
     private String Z515UserAddress2 ;
     private String A515UserAddress2 ;
     private String Z516UserCity ;
     private String A516UserCity ;
     private String Z517UserState ;
     private String A517UserState ;
     private String Z509UserPostCode ;
     private String A509UserPostCode ;
     private String Z518UserLng ;
     private String A518UserLng ;
     private String Z512UserTimeZone ;
     private String A512UserTimeZone ;
     private String Z54UserActKey ;
     private String A54UserActKey ;
     private String Z256UserRecPwdKey ;
     private String A256UserRecPwdKey ;
     private String Z1042UserDataReqCompleteKey ;
     private String A1042UserDataReqCompleteKey ;
     private String Z1102UserPwdEncryption ;
     private String A1102UserPwdEncryption ;
     private String Z510CountryId ;
     private String A510CountryId ;
     private String AV27UserGUIDLoged ;
     private String GXt_char1 ;
     private String Z1123UserAttToken ;
     private String A1123UserAttToken ;
     private String Z68UserAttId ;
     private String A68UserAttId ;
     private String Z72UserAttMVId ;
     private String A72UserAttMVId ;
     private String sMode146 ;
     /// <summary>
     /// i-prefixed fields hold initial values kept beside the A/Z pairs.
     /// </summary>
     private String i45UserGender ;
     private DateTime Z546UserBlkLastDate ;
     private DateTime A546UserBlkLastDate ;
     private DateTime Z55UserActDate ;
     private DateTime A55UserActDate ;
     private DateTime Z500UserRecPwdKeyExp ;
     private DateTime A500UserRecPwdKeyExp ;
     private DateTime Z52UserDateLastChgPwd ;
     private DateTime A52UserDateLastChgPwd ;
     private DateTime Z739UserDateLastAuth ;
     private DateTime A739UserDateLastAuth ;
     private DateTime Z940UserCreDate ;
     private DateTime A940UserCreDate ;
     private DateTime Z942UserUpdDate ;
     private DateTime A942UserUpdDate ;
     private DateTime AV25Now ;
     private DateTime i940UserCreDate ;
     private DateTime i52UserDateLastChgPwd ;
     private DateTime Z46UserBirthday ;
     private DateTime A46UserBirthday ;
     private bool Z50UserNotRcvInf ;
     private bool A50UserNotRcvInf ;
     private bool Z59UserIsBlk ;
     private bool A59UserIsBlk ;
     private bool Z53UserIsAct ;
     private bool A53UserIsAct ;
     private bool Z57UserNotChgPwd ;
     private bool A57UserNotChgPwd ;
     private bool Z56UserChgPwdNexLog ;
     private bool A56UserChgPwdNexLog ;
     private bool Z58UserPwdNevExp ;
     private bool A58UserPwdNevExp ;
     private bool Z1041UserDataReqComplete ;
     private bool A1041UserDataReqComplete ;
     private bool Z1040UserIsDevice ;
     private bool A1040UserIsDevice ;
     private bool Z39UserIsDlt ;
     private bool A39UserIsDlt ;
     /// <summary>
     /// n-prefixed flags mark whether the matching A field is null. A nullable column is read or
     /// written together with its flag.
     /// </summary>
     private bool n941UserCreUser ;
     private bool n940UserCreDate ;
     private bool n52UserDateLastChgPwd ;
     private bool n943UserUpdUser ;
     private bool n42UserExtId ;
     private bool n43UserFirstName ;
     private bool n44UserLastName ;
     private bool n46UserBirthday ;
     private bool n40000UserPhoto_GXI ;
     private bool n1036UserURLImage ;
     private bool n1037UserURLProf ;
     private bool n513UserPhone ;
     private bool n514UserAddress ;
     private bool n515UserAddress2 ;
     private bool n516UserCity ;
     private bool n517UserState ;
     private bool n509UserPostCode ;
     private bool n518UserLng ;
     private bool n512UserTimeZone ;
     private bool n546UserBlkLastDate ;
     private bool n54UserActKey ;
     private bool n55UserActDate ;
     private bool n256UserRecPwdKey ;
     private bool n500UserRecPwdKeyExp ;
     private bool n739UserDateLastAuth ;
     private bool n1042UserDataReqCompleteKey ;
     private bool n1102UserPwdEncryption ;
     private bool n942UserUpdDate ;
     private bool n510CountryId ;
     private bool n289UserPhoto ;
     private bool O59UserIsBlk ;
     private bool Gx_longc ;
     private bool Z70UserAttIsMV ;
     private bool A70UserAttIsMV ;
     private bool n1123UserAttToken ;
     private bool n71UserAttVal ;
     private bool n73UserAttMVVal ;
     private bool i1040UserIsDevice ;
     private bool i1041UserDataReqComplete ;
     private bool i53UserIsAct ;
     private bool i50UserNotRcvInf ;
     private bool i59UserIsBlk ;
     private bool i39UserIsDlt ;
     private bool i57UserNotChgPwd ;
     private bool i56UserChgPwdNexLog ;
     private bool i58UserPwdNevExp ;
     private bool i70UserAttIsMV ;
     private String Z40UserName ;
     private String A40UserName ;
     private String Z941UserCreUser ;
     private String A941UserCreUser ;
     private String Z943UserUpdUser ;
     private String A943UserUpdUser ;
     private String Z42UserExtId ;
     private String A42UserExtId ;
     private String Z41UserEMail ;
     private String A41UserEMail ;
     private String Z1036UserURLImage ;
     private String A1036UserURLImage ;
     private String Z1037UserURLProf ;
     private String A1037UserURLProf ;
     private String Z724UserLogin ;
     private String A724UserLogin ;
     private String Z40000UserPhoto_GXI ;
     private String A40000UserPhoto_GXI ;
     private String Z71UserAttVal ;
     private String A71UserAttVal ;
     private String Z73UserAttMVVal ;
     private String A73UserAttMVVal ;
     private String i941UserCreUser ;
     private String Z289UserPhoto ;
     private String A289UserPhoto ;
     /// <summary>
     /// Business-component object whose Attribute collection, and each attribute's Multivalue
     /// collection, CONFIRM_05146 walks and writes back into.
     /// </summary>
     private SdtUser bcUser ;
     private GeneXus.Data.IGxDataStore dsGAM ;
     private GeneXus.Data.IGxDataStore dsDefault ;
     private IDataStoreProvider pr_default ;
     /// <summary>
     /// Each BC0005xx group has one array per column and repeats a set of the A/n fields above. A
     /// group may cover all user columns, only the key, or the attribute and value columns.
     /// </summary>
     private String[] BC00059_A286UserGUID ;
     private String[] BC00059_A40UserName ;
     private String[] BC00059_A941UserCreUser ;
     private bool[] BC00059_n941UserCreUser ;
     private String[] BC00059_A943UserUpdUser ;
     private bool[] BC00059_n943UserUpdUser ;
     private String[] BC00059_A437UserNameSpace ;
     private String[] BC00059_A358UserAutTypeName ;
     private String[] BC00059_A42UserExtId ;
     private bool[] BC00059_n42UserExtId ;
     private String[] BC00059_A41UserEMail ;
     private String[] BC00059_A51UserPwd ;
     private String[] BC00059_A43UserFirstName ;
     private bool[] BC00059_n43UserFirstName ;
     private String[] BC00059_A44UserLastName ;
     private bool[] BC00059_n44UserLastName ;
     private DateTime[] BC00059_A46UserBirthday ;
     private bool[] BC00059_n46UserBirthday ;
     private String[] BC00059_A45UserGender ;
     private String[] BC00059_A40000UserPhoto_GXI ;
     private bool[] BC00059_n40000UserPhoto_GXI ;
     private String[] BC00059_A1036UserURLImage ;
     private bool[] BC00059_n1036UserURLImage ;
     private String[] BC00059_A1037UserURLProf ;
     private bool[] BC00059_n1037UserURLProf ;
     private String[] BC00059_A513UserPhone ;
     private bool[] BC00059_n513UserPhone ;
     private String[] BC00059_A514UserAddress ;
     private bool[] BC00059_n514UserAddress ;
     private String[] BC00059_A515UserAddress2 ;
     private bool[] BC00059_n515UserAddress2 ;
     private String[] BC00059_A516UserCity ;
     private bool[] BC00059_n516UserCity ;
     private String[] BC00059_A517UserState ;
     private bool[] BC00059_n517UserState ;
     private String[] BC00059_A509UserPostCode ;
     private bool[] BC00059_n509UserPostCode ;
     private String[] BC00059_A518UserLng ;
     private bool[] BC00059_n518UserLng ;
     private String[] BC00059_A512UserTimeZone ;
     private bool[] BC00059_n512UserTimeZone ;
     private bool[] BC00059_A50UserNotRcvInf ;
     private bool[] BC00059_A59UserIsBlk ;
     private DateTime[] BC00059_A546UserBlkLastDate ;
     private bool[] BC00059_n546UserBlkLastDate ;
     private bool[] BC00059_A53UserIsAct ;
     private String[] BC00059_A54UserActKey ;
     private bool[] BC00059_n54UserActKey ;
     private DateTime[] BC00059_A55UserActDate ;
     private bool[] BC00059_n55UserActDate ;
     private bool[] BC00059_A57UserNotChgPwd ;
     private bool[] BC00059_A56UserChgPwdNexLog ;
     private bool[] BC00059_A58UserPwdNevExp ;
     private String[] BC00059_A256UserRecPwdKey ;
     private bool[] BC00059_n256UserRecPwdKey ;
     private DateTime[] BC00059_A500UserRecPwdKeyExp ;
     private bool[] BC00059_n500UserRecPwdKeyExp ;
     private DateTime[] BC00059_A52UserDateLastChgPwd ;
     private bool[] BC00059_n52UserDateLastChgPwd ;
     private DateTime[] BC00059_A739UserDateLastAuth ;
     private bool[] BC00059_n739UserDateLastAuth ;
     private bool[] BC00059_A1041UserDataReqComplete ;
     private String[] BC00059_A1042UserDataReqCompleteKey ;
     private bool[] BC00059_n1042UserDataReqCompleteKey ;
     private bool[] BC00059_A1040UserIsDevice ;
     private bool[] BC00059_A39UserIsDlt ;
     private String[] BC00059_A1102UserPwdEncryption ;
     private bool[] BC00059_n1102UserPwdEncryption ;
     private DateTime[] BC00059_A940UserCreDate ;
     private bool[] BC00059_n940UserCreDate ;
     private DateTime[] BC00059_A942UserUpdDate ;
     private bool[] BC00059_n942UserUpdDate ;
     private String[] BC00059_A510CountryId ;
     private bool[] BC00059_n510CountryId ;
     private String[] BC00059_A289UserPhoto ;
     private bool[] BC00059_n289UserPhoto ;
     private bool[] BC00057_n437UserNameSpace ;
     private bool[] BC00057_n358UserAutTypeName ;
     private bool[] BC00057_n40UserName ;
     private String[] BC00058_A510CountryId ;
     private bool[] BC00058_n510CountryId ;
     private String[] BC000510_A286UserGUID ;
     private String[] BC00057_A286UserGUID ;
     private String[] BC00057_A40UserName ;
     private String[] BC00057_A941UserCreUser ;
     private bool[] BC00057_n941UserCreUser ;
     private String[] BC00057_A943UserUpdUser ;
     private bool[] BC00057_n943UserUpdUser ;
     private String[] BC00057_A437UserNameSpace ;
     private String[] BC00057_A358UserAutTypeName ;
     private String[] BC00057_A42UserExtId ;
     private bool[] BC00057_n42UserExtId ;
     private String[] BC00057_A41UserEMail ;
     private String[] BC00057_A51UserPwd ;
     private String[] BC00057_A43UserFirstName ;
     private bool[] BC00057_n43UserFirstName ;
     private String[] BC00057_A44UserLastName ;
     private bool[] BC00057_n44UserLastName ;
     private DateTime[] BC00057_A46UserBirthday ;
     private bool[] BC00057_n46UserBirthday ;
     private String[] BC00057_A45UserGender ;
     private String[] BC00057_A40000UserPhoto_GXI ;
     private bool[] BC00057_n40000UserPhoto_GXI ;
     private String[] BC00057_A1036UserURLImage ;
     private bool[] BC00057_n1036UserURLImage ;
     private String[] BC00057_A1037UserURLProf ;
     private bool[] BC00057_n1037UserURLProf ;
     private String[] BC00057_A513UserPhone ;
     private bool[] BC00057_n513UserPhone ;
     private String[] BC00057_A514UserAddress ;
     private bool[] BC00057_n514UserAddress ;
     private String[] BC00057_A515UserAddress2 ;
     private bool[] BC00057_n515UserAddress2 ;
     private String[] BC00057_A516UserCity ;
     private bool[] BC00057_n516UserCity ;
     private String[] BC00057_A517UserState ;
     private bool[] BC00057_n517UserState ;
     private String[] BC00057_A509UserPostCode ;
     private bool[] BC00057_n509UserPostCode ;
     private String[] BC00057_A518UserLng ;
     private bool[] BC00057_n518UserLng ;
     private String[] BC00057_A512UserTimeZone ;
     private bool[] BC00057_n512UserTimeZone ;
     private bool[] BC00057_A50UserNotRcvInf ;
     private bool[] BC00057_A59UserIsBlk ;
     private DateTime[] BC00057_A546UserBlkLastDate ;
     private bool[] BC00057_n546UserBlkLastDate ;
     private bool[] BC00057_A53UserIsAct ;
     private String[] BC00057_A54UserActKey ;
     private bool[] BC00057_n54UserActKey ;
     private DateTime[] BC00057_A55UserActDate ;
     private bool[] BC00057_n55UserActDate ;
     private bool[] BC00057_A57UserNotChgPwd ;
     private bool[] BC00057_A56UserChgPwdNexLog ;
     private bool[] BC00057_A58UserPwdNevExp ;
     private String[] BC00057_A256UserRecPwdKey ;
     private bool[] BC00057_n256UserRecPwdKey ;
     private DateTime[] BC00057_A500UserRecPwdKeyExp ;
     private bool[] BC00057_n500UserRecPwdKeyExp ;
     private DateTime[] BC00057_A52UserDateLastChgPwd ;
     private bool[] BC00057_n52UserDateLastChgPwd ;
     private DateTime[] BC00057_A739UserDateLastAuth ;
     private bool[] BC00057_n739UserDateLastAuth ;
     private bool[] BC00057_A1041UserDataReqComplete ;
     private String[] BC00057_A1042UserDataReqCompleteKey ;
     private bool[] BC00057_n1042UserDataReqCompleteKey ;
     private bool[] BC00057_A1040UserIsDevice ;
     private bool[] BC00057_A39UserIsDlt ;
     private String[] BC00057_A1102UserPwdEncryption ;
     private bool[] BC00057_n1102UserPwdEncryption ;
     private DateTime[] BC00057_A940UserCreDate ;
     private bool[] BC00057_n940UserCreDate ;
     private DateTime[] BC00057_A942UserUpdDate ;
     private bool[] BC00057_n942UserUpdDate ;
     private String[] BC00057_A510CountryId ;
     private bool[] BC00057_n510CountryId ;
     private String[] BC00057_A289UserPhoto ;
     private bool[] BC00057_n289UserPhoto ;
     private String[] BC00056_A286UserGUID ;
     private String[] BC00056_A40UserName ;
     private String[] BC00056_A941UserCreUser ;
     private bool[] BC00056_n941UserCreUser ;
     private String[] BC00056_A943UserUpdUser ;
     private bool[] BC00056_n943UserUpdUser ;
     private String[] BC00056_A437UserNameSpace ;
     private String[] BC00056_A358UserAutTypeName ;
     private String[] BC00056_A42UserExtId ;
     private bool[] BC00056_n42UserExtId ;
     private String[] BC00056_A41UserEMail ;
     private String[] BC00056_A51UserPwd ;
     private String[] BC00056_A43UserFirstName ;
     private bool[] BC00056_n43UserFirstName ;
     private String[] BC00056_A44UserLastName ;
     private bool[] BC00056_n44UserLastName ;
     private DateTime[] BC00056_A46UserBirthday ;
     private bool[] BC00056_n46UserBirthday ;
     private String[] BC00056_A45UserGender ;
     private String[] BC00056_A40000UserPhoto_GXI ;
     private bool[] BC00056_n40000UserPhoto_GXI ;
     private String[] BC00056_A1036UserURLImage ;
     private bool[] BC00056_n1036UserURLImage ;
     private String[] BC00056_A1037UserURLProf ;
     private bool[] BC00056_n1037UserURLProf ;
     private String[] BC00056_A513UserPhone ;
     private bool[] BC00056_n513UserPhone ;
     private String[] BC00056_A514UserAddress ;
     private bool[] BC00056_n514UserAddress ;
     private String[] BC00056_A515UserAddress2 ;
     private bool[] BC00056_n515UserAddress2 ;
     private String[] BC00056_A516UserCity ;
     private bool[] BC00056_n516UserCity ;
     private String[] BC00056_A517UserState ;
     private bool[] BC00056_n517UserState ;
     private String[] BC00056_A509UserPostCode ;
     private bool[] BC00056_n509UserPostCode ;
     private String[] BC00056_A518UserLng ;
     private bool[] BC00056_n518UserLng ;
     private String[] BC00056_A512UserTimeZone ;
     private bool[] BC00056_n512UserTimeZone ;
     private bool[] BC00056_A50UserNotRcvInf ;
     private bool[] BC00056_A59UserIsBlk ;
     private DateTime[] BC00056_A546UserBlkLastDate ;
     private bool[] BC00056_n546UserBlkLastDate ;
     private bool[] BC00056_A53UserIsAct ;
     private String[] BC00056_A54UserActKey ;
     private bool[] BC00056_n54UserActKey ;
     private DateTime[] BC00056_A55UserActDate ;
     private bool[] BC00056_n55UserActDate ;
     private bool[] BC00056_A57UserNotChgPwd ;
     private bool[] BC00056_A56UserChgPwdNexLog ;
     private bool[] BC00056_A58UserPwdNevExp ;
     private String[] BC00056_A256UserRecPwdKey ;
     private bool[] BC00056_n256UserRecPwdKey ;
     private DateTime[] BC00056_A500UserRecPwdKeyExp ;
     private bool[] BC00056_n500UserRecPwdKeyExp ;
     private DateTime[] BC00056_A52UserDateLastChgPwd ;
     private bool[] BC00056_n52UserDateLastChgPwd ;
     private DateTime[] BC00056_A739UserDateLastAuth ;
     private bool[] BC00056_n739UserDateLastAuth ;
     private bool[] BC00056_A1041UserDataReqComplete ;
     private String[] BC00056_A1042UserDataReqCompleteKey ;
     private bool[] BC00056_n1042UserDataReqCompleteKey ;
     private bool[] BC00056_A1040UserIsDevice ;
     private bool[] BC00056_A39UserIsDlt ;
     private String[] BC00056_A1102UserPwdEncryption ;
     private bool[] BC00056_n1102UserPwdEncryption ;
     private DateTime[] BC00056_A940UserCreDate ;
     private bool[] BC00056_n940UserCreDate ;
     private DateTime[] BC00056_A942UserUpdDate ;
     private bool[] BC00056_n942UserUpdDate ;
     private String[] BC00056_A510CountryId ;
     private bool[] BC00056_n510CountryId ;
     private String[] BC00056_A289UserPhoto ;
     private bool[] BC00056_n289UserPhoto ;
     private String[] BC000515_A286UserGUID ;
     private String[] BC000515_A68UserAttId ;
     private String[] BC000516_A286UserGUID ;
     private int[] BC000516_A1RepId ;
     private String[] BC000517_A286UserGUID ;
     private DateTime[] BC000517_A75UserHisPwdDate ;
     private String[] BC000518_A286UserGUID ;
     private String[] BC000518_A40UserName ;
     private String[] BC000518_A941UserCreUser ;
     private bool[] BC000518_n941UserCreUser ;
     private String[] BC000518_A943UserUpdUser ;
     private bool[] BC000518_n943UserUpdUser ;
     private String[] BC000518_A437UserNameSpace ;
     private String[] BC000518_A358UserAutTypeName ;
     private String[] BC000518_A42UserExtId ;
     private bool[] BC000518_n42UserExtId ;
     private String[] BC000518_A41UserEMail ;
     private String[] BC000518_A51UserPwd ;
     private String[] BC000518_A43UserFirstName ;
     private bool[] BC000518_n43UserFirstName ;
     private String[] BC000518_A44UserLastName ;
     private bool[] BC000518_n44UserLastName ;
     private DateTime[] BC000518_A46UserBirthday ;
     private bool[] BC000518_n46UserBirthday ;
     private String[] BC000518_A45UserGender ;
     private String[] BC000518_A40000UserPhoto_GXI ;
     private bool[] BC000518_n40000UserPhoto_GXI ;
     private String[] BC000518_A1036UserURLImage ;
     private bool[] BC000518_n1036UserURLImage ;
     private String[] BC000518_A1037UserURLProf ;
     private bool[] BC000518_n1037UserURLProf ;
     private String[] BC000518_A513UserPhone ;
     private bool[] BC000518_n513UserPhone ;
     private String[] BC000518_A514UserAddress ;
     private bool[] BC000518_n514UserAddress ;
     private String[] BC000518_A515UserAddress2 ;
     private bool[] BC000518_n515UserAddress2 ;
     private String[] BC000518_A516UserCity ;
     private bool[] BC000518_n516UserCity ;
     private String[] BC000518_A517UserState ;
     private bool[] BC000518_n517UserState ;
     private String[] BC000518_A509UserPostCode ;
     private bool[] BC000518_n509UserPostCode ;
     private String[] BC000518_A518UserLng ;
     private bool[] BC000518_n518UserLng ;
     private String[] BC000518_A512UserTimeZone ;
     private bool[] BC000518_n512UserTimeZone ;
     private bool[] BC000518_A50UserNotRcvInf ;
     private bool[] BC000518_A59UserIsBlk ;
     private DateTime[] BC000518_A546UserBlkLastDate ;
     private bool[] BC000518_n546UserBlkLastDate ;
     private bool[] BC000518_A53UserIsAct ;
     private String[] BC000518_A54UserActKey ;
     private bool[] BC000518_n54UserActKey ;
     private DateTime[] BC000518_A55UserActDate ;
     private bool[] BC000518_n55UserActDate ;
     private bool[] BC000518_A57UserNotChgPwd ;
     private bool[] BC000518_A56UserChgPwdNexLog ;
     private bool[] BC000518_A58UserPwdNevExp ;
     private String[] BC000518_A256UserRecPwdKey ;
     private bool[] BC000518_n256UserRecPwdKey ;
     private DateTime[] BC000518_A500UserRecPwdKeyExp ;
     private bool[] BC000518_n500UserRecPwdKeyExp ;
     private DateTime[] BC000518_A52UserDateLastChgPwd ;
     private bool[] BC000518_n52UserDateLastChgPwd ;
     private DateTime[] BC000518_A739UserDateLastAuth ;
     private bool[] BC000518_n739UserDateLastAuth ;
     private bool[] BC000518_A1041UserDataReqComplete ;
     private String[] BC000518_A1042UserDataReqCompleteKey ;
     private bool[] BC000518_n1042UserDataReqCompleteKey ;
     private bool[] BC000518_A1040UserIsDevice ;
     private bool[] BC000518_A39UserIsDlt ;
     private String[] BC000518_A1102UserPwdEncryption ;
     private bool[] BC000518_n1102UserPwdEncryption ;
     private DateTime[] BC000518_A940UserCreDate ;
     private bool[] BC000518_n940UserCreDate ;
     private DateTime[] BC000518_A942UserUpdDate ;
     private bool[] BC000518_n942UserUpdDate ;
     private String[] BC000518_A510CountryId ;
     private bool[] BC000518_n510CountryId ;
     private String[] BC000518_A289UserPhoto ;
     private bool[] BC000518_n289UserPhoto ;
     private String[] BC000519_A286UserGUID ;
     private String[] BC000519_A68UserAttId ;
     private bool[] BC000519_A70UserAttIsMV ;
     private String[] BC000519_A1123UserAttToken ;
     private bool[] BC000519_n1123UserAttToken ;
     private String[] BC000519_A71UserAttVal ;
     private bool[] BC000519_n71UserAttVal ;
     private String[] BC000520_A286UserGUID ;
     private String[] BC000520_A68UserAttId ;
     private String[] BC00055_A286UserGUID ;
     private String[] BC00055_A68UserAttId ;
     private bool[] BC00055_A70UserAttIsMV ;
     private String[] BC00055_A1123UserAttToken ;
     private bool[] BC00055_n1123UserAttToken ;
     private String[] BC00055_A71UserAttVal ;
     private bool[] BC00055_n71UserAttVal ;
     private String[] BC00054_A286UserGUID ;
     private String[] BC00054_A68UserAttId ;
     private bool[] BC00054_A70UserAttIsMV ;
     private String[] BC00054_A1123UserAttToken ;
     private bool[] BC00054_n1123UserAttToken ;
     private String[] BC00054_A71UserAttVal ;
     private bool[] BC00054_n71UserAttVal ;
     private String[] BC000524_A286UserGUID ;
     private String[] BC000524_A68UserAttId ;
     private bool[] BC000524_A70UserAttIsMV ;
     private String[] BC000524_A1123UserAttToken ;
     private bool[] BC000524_n1123UserAttToken ;
     private String[] BC000524_A71UserAttVal ;
     private bool[] BC000524_n71UserAttVal ;
     private String[] BC000525_A286UserGUID ;
     private String[] BC000525_A68UserAttId ;
     private String[] BC000525_A72UserAttMVId ;
     private String[] BC000525_A73UserAttMVVal ;
     private bool[] BC000525_n73UserAttMVVal ;
     private String[] BC000526_A286UserGUID ;
     private String[] BC000526_A68UserAttId ;
     private String[] BC000526_A72UserAttMVId ;
     private String[] BC00053_A286UserGUID ;
     private String[] BC00053_A68UserAttId ;
     private String[] BC00053_A72UserAttMVId ;
     private String[] BC00053_A73UserAttMVVal ;
     private bool[] BC00053_n73UserAttMVVal ;
     private String[] BC00052_A286UserGUID ;
     private String[] BC00052_A68UserAttId ;
     private String[] BC00052_A72UserAttMVId ;
     private String[] BC00052_A73UserAttMVVal ;
     private bool[] BC00052_n73UserAttMVVal ;
     private String[] BC000530_A286UserGUID ;
     private String[] BC000530_A68UserAttId ;
     private String[] BC000530_A72UserAttMVId ;
     private String[] BC000530_A73UserAttMVVal ;
     private bool[] BC000530_n73UserAttMVVal ;
     private GeneXus.Application.msglist BackMsgLst ;
     private GeneXus.Application.msglist LclMsgLst ;
     private IDataStoreProvider pr_gam ;
     /// <summary>
     /// Index into the current attribute's Multivalue collection. CONFIRM_05146 resets it to 0
     /// before walking the collection, so this starting value of 1 is not the one that loop starts
     /// from.
     /// </summary>
     private short nGXsfl_146_idx = 1 ;
     /// <summary>
     /// Index into bcUser's Attribute collection. CONFIRM_05146 reads it to pick which attribute's
     /// values it confirms, so it must already point at that attribute.
     /// </summary>
     private short nGXsfl_145_idx = 1 ;

     /// <summary>
     /// Standalone constructor: builds its own context and opens the GAM and Default data stores.
     /// It marks the instance as the main object.
     /// </summary>
     public user_bc( )
     {
       context = new GeneXus.Application.GxContext();
       // Data stores must be loaded into the new context before GetDataStore can return them on
       // the next lines.
       GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
       dsGAM = context.GetDataStore("GAM");
       dsDefault = context.GetDataStore("Default");
       IsMain = true;
       // The theme is set only on this path. The other constructor reuses the caller's context and
       // leaves its theme alone.
       context.SetDefaultTheme("Modern");
     }

     /// <summary>
     /// Embedded constructor: shares the caller's context, so data stores and settings come from
     /// that context. It also sets IsMain to false.
     /// </summary>
     public user_bc( GeneXus.Application.IGxContext context )
     {
       this.context = context;
       IsMain = false;
       dsGAM = context.GetDataStore("GAM");
       dsDefault = context.GetDataStore("Default");
     }

     protected void INITTRN( )
     {
     }

     /// <summary>
     /// Prepares a fresh record for insertion: reads the row, runs the standalone steps around the
     /// non-key initialisation, adds the row, then sets the mode to "INS". Gx_mode is assigned
     /// last, so any mode left by the earlier calls is overwritten with "INS".
     /// </summary>
     public void GetInsDefault( )
     {
        ReadRow05142( ) ;
        standaloneNotModal( ) ;
        InitializeNonKey05142( ) ;
        standaloneModal( ) ;
        AddRow05142( ) ;
        Gx_mode = "INS";
     }

     /// <summary>
     /// Runs after a transaction step. It reruns the standalone setup and, after an insert,
     /// switches to update mode.
     /// </summary>
     protected void AfterTrn( )
     {
        // Guard so the follow-up runs only when trnEnded is exactly 1. It is cleared right away so
        // that a second call does nothing.
        if ( trnEnded == 1 )
        {
           trnEnded = 0;
           standaloneNotModal( ) ;
           standaloneModal( ) ;
           // Only a finished insert is turned into update mode. In "UPD" or "DLT" mode the mode
           // stays as it is.
           if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
           {
              // The key is copied before the mode changes, so in "UPD" mode the Z key matches the
              // inserted GUID instead of its earlier value.
              Z286UserGUID = A286UserGUID;
              SetMode( "UPD") ;
           }
        }
     }

     /// <summary>
     /// Always returns an empty string, whatever the record holds.
     /// </summary>
     public override String ToString( )
     {
        return "" ;
     }

     /// <summary>
     /// Always returns null, so callers of this instance get no content metadata.
     /// </summary>
     public GeneXus.Utils.GxContentInfo GetContentInfo( )
     {
        return null;
     }

     /// <summary>
     /// Always reports success without doing any work.
     /// </summary>
     public bool Reindex( )
     {
        return true ;
     }

     /// <summary>
     /// Confirms the user level and then its attribute rows. IsConfirmed is set to 1 only when both
     /// pass with AnyError still 0.
     /// </summary>
     protected void CONFIRM_050( )
     {
        // Runs in every mode, delete included. An error here blocks both the delete checks and the
        // extended-table checks below.
        BeforeValidate05142( ) ;
        if ( AnyError == 0 )
        {
           // A delete only runs the delete-time controls. The extended-table checks apply to
           // insert and update.
           if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
           {
              OnDeleteControls05142( ) ;
           }
           else
           {
              CheckExtendedTable05142( ) ;
              if ( AnyError == 0 )
              {
                 // Called only when the extended checks found no error. The argument 30 is passed
                 // as given.
                 ZM05142( 30) ;
              }
              // Cursors are closed even when CheckExtendedTable05142 reported an error, so none
              // stay open on a failed confirm.
              CloseExtendedTableCursors05142( ) ;
           }
        }
        if ( AnyError == 0 )
        {
           // CONFIRM_05145 and the levels below it set Gx_mode per row, so the user-level mode is
           // saved first.
           sMode142 = Gx_mode;
           CONFIRM_05145( ) ;
           if ( AnyError == 0 )
           {
              // The mode is restored before IsConfirmed is set, and again on the next line when
              // the child level failed. Either way the user level leaves with its own mode.
              Gx_mode = sMode142;
              IsConfirmed = 1;
           }
           Gx_mode = sMode142;
        }
     }

     /// <summary>
     /// Confirms every value entry of the attribute at nGXsfl_145_idx. For each entry it picks a
     /// mode, validates or flags errors, and writes the row back into the collection.
     /// </summary>
     protected void CONFIRM_05146( )
     {
        // The walk starts at 0 and stops once the index reaches the Multivalue Count. The loop
        // body itself never increments it, so it ends only if a method called inside advances it.
        nGXsfl_146_idx = 0;
        while ( nGXsfl_146_idx < ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Count )
        {
           ReadRow05146( ) ;
           // A mode is chosen only when none is set. For example, with Gx_mode empty and
           // RcdFound146 = 0 the entry becomes "INS", and with RcdFound146 = 1 it becomes "UPD".
           // Once set, the mode carries into later entries unless a called method clears it.
           if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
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
           // An entry is processed unless it is an unchanged insert. For example, in "INS" mode
           // with nIsMod_146 = 0 the whole block is skipped, including the write-back by
           // VarsToRow146. Update and delete entries always enter.
           if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_146 != 0 ) )
           {
              GetKey05146( ) ;
              // The second test can never fail once the first holds, so this branch runs exactly
              // when Gx_mode is "INS".
              if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
              {
                 if ( RcdFound146 == 0 )
                 {
                    Gx_mode = "INS";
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
                 else
                 {
                    // In insert mode, a key that already exists is reported as a duplicate primary
                    // key and fails the confirm through AnyError.
                    base.GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                    AnyError = 1;
                 }
              }
              else
              {
                 if ( RcdFound146 != 0 )
                 {
                    // A delete of an existing entry loads the stored row and runs
                    // BeforeValidate05146. It then runs the delete-time controls only if no error
                    // was raised.
                    if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                    {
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
                       // In update mode, an existing entry is validated only when it was changed.
                       // An unchanged entry passes through without checks.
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
                    // A missing entry in update mode is an error, since its row is gone. A missing
                    // entry in delete mode is let through silently.
                    if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                    {
                       base.GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                       AnyError = 1;
                    }
                 }
              }
              // The entry is written back even after an error on this entry, as long as the block
              // above was entered.
              VarsToRow146( ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Item(nGXsfl_146_idx)) ;
           }
        }
     }

  }
}
