/*
 * Presents a native relay record, reached through the pointer given to the constructor, as managed
 * RelayItem properties, and fills it from the Relay section of an INI file. Each single-slot
 * property's setter disposes the old wrapper, frees the native item in that slot, and stores the
 * new item's native pointer there with AutoDelete turned off. LoadIniFile fills the record in one
 * fixed order. The constructor-wrapped slots are loaded in place, other slots are assigned only
 * when their key exists, and numbered key families are collected into nested dictionaries whose
 * outer key is the key's last digit, then passed to the matching Set call. GetSOn and GetPPn read
 * two native vectors back as arrays of wrappers, and Dispose disposes the wrappers held in the
 * fields.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace GNavi.Core
{
    /// <summary>
    /// リレー動作情報を管理するクラスです。
    /// </summary>
    public partial class Relay : IDisposable
    {
        /// <summary>cs用INIファイルセクション。</summary>
        public const string Section = "Relay";

        /// <summary>ネイティブコードのメモリ確保されたアドレスを保持します。</summary>
        private unsafe gnsim.Relay* native = null;

        /// <summary>環状線発インタロック継電器[ZRF]</summary>
        private RelayItem _ZRF = null;

        /// <summary>停止中線路故障取消継電器[TFA](D)</summary>
        private RelayItem _TFA = null;

        /// <summary>停止中線路故障取消継電器[TFD](A)</summary>
        private RelayItem _TFD = null;

        /// <summary>前方開放継電器[FRS](D)</summary>
        private RelayItem _FRS = null;

        /// <summary>前方開放継電器[FRF](A)</summary>
        private RelayItem _FRF = null;

        /// <summary>降車駅進路進入不能防止継電器[MSS](D)</summary>
        private RelayItem _MSS = null;

        /// <summary>降車駅進路進入不能防止継電器[MSF](A)</summary>
        private RelayItem _MSF = null;

        /// <summary>駅停車方向進路[MCS]</summary>
        private RelayItem _MCS = null;

        /// <summary>駅通過方向進路[MCF]</summary>
        private RelayItem _MCF = null;

        /// <summary>return_clear[CLS]</summary>
        private RelayItem _CLS = null;

        /// <summary>担当車停止防護信号灯[MSC]</summary>
        private RelayItem _MSC = null;

        /// <summary>区間先端停止防護信号灯[AFC]</summary>
        private RelayItem _AFC = null;

        /// <summary>区間末端停止防護信号灯[ACC]</summary>
        private RelayItem _ACC = null;

        /// <summary>編成延長防護継電器[ECC]</summary>
        private RelayItem _ECC = null;

        /// <summary>編成延長防護信号灯[ECS]</summary>
        private RelayItem _ECS = null;

        /// <summary>編成延長防護信号灯[ECF]</summary>
        private RelayItem _ECF = null;

        /// <summary>関区開通あるいは車掌方向転換失敗を担当車に伝送する継電器[RRW](D)</summary>
        private RelayItem _RRW = null;

        /// <summary>関区開通あるいは車掌方向転換失敗を担当車に伝送する継電器[RWD](A)</summary>
        private RelayItem _RWD = null;

        /// <summary>案内反応灯用継電器[GRS](D)</summary>
        private RelayItem _GRS = null;

        /// <summary>案内反応灯用継電器[GRF](A)</summary>
        private RelayItem _GRF = null;

        /// <summary>停止位置表示器[SOM]６～０</summary>
        private RelayItem _SOM = null;

        /// <summary>列車検知継電器[TRN]</summary>
        private RelayItem _TRN = null;

        /// <summary>逆方向進路検知防止継電器[TNE]</summary>
        private RelayItem _TNE = null;

        /// <summary>most_now[TCS](D)</summary>
        private RelayItem _TCS = null;

        /// <summary>most_now[TCF](A)</summary>
        private RelayItem _TCF = null;

        /// <summary>セル式ATC調整器[MDM]</summary>
        private RelayItem _MDM = null;

        /// <summary>セル式ATC調整器[MDA]</summary>
        private RelayItem _MDA = null;

        /// <summary>セル式ATC調整器[MDS]</summary>
        private RelayItem _MDS = null;

        /// <summary>セル式ATC調整器[MDF]</summary>
        private RelayItem _MDF = null;

        /// <summary>セル式ATC調整器[PRT]</summary>
        private RelayItem _PRT = null;

        /// <summary>セル式ATC調整器[SMP]</summary>
        private RelayItem _SMP = null;

        /// <summary>セルリレー条件ＺＲの統合[MST]</summary>
        private RelayItem _MST = null;

        /// <summary>セルリレー条件ＺＲの統合[MMS]</summary>
        private RelayItem _MMS = null;

        /// <summary>セルリレー条件ＺＲの統合[AST]</summary>
        private RelayItem _AST = null;

        /// <summary>セルリレー条件ＺＲの統合[SCT]</summary>
        private RelayItem _SCT = null;

        /// <summary>現示灯[RF1]</summary>
        private RelayItem _RF1 = null;

        /// <summary>反応灯用継電器[RFC]</summary>
        private RelayItem _RFC = null;

        /// <summary>反応灯用継電器[RF2]</summary>
        private RelayItem _RF2 = null;

        /// <summary>入区間継電器[ARN]</summary>
        private RelayItem _ARN = null;

        /// <summary>入区間継電器[ANE]</summary>
        private RelayItem _ANE = null;

        /// <summary>区間状態表示器[ACS]</summary>
        private RelayItem _ACS = null;

        /// <summary>区間状態表示器[ACF]</summary>
        private RelayItem _ACF = null;

        /// <summary>工区情報[WRK]</summary>
        private RelayItem _WRK = null;

        /// <summary>進路要求[POU]</summary>
        private RelayItem _POU = null;

        /// <summary>進路要求[POE]</summary>
        private RelayItem _POE = null;

        /// <summary>運転停止[STL]</summary>
        private RelayItem _STL = null;

        /// <summary>ATC-ON[MEE]</summary>
        private RelayItem _MEE = null;

        /// <summary>ATC-ON[MES]</summary>
        private RelayItem _MES = null;

        /// <summary>担当車ATC-ONリレー[UES](D)</summary>
        private RelayItem _UES = null;

        /// <summary>担当車ATC-ONリレー[UEF](A)</summary>
        private RelayItem _UEF = null;

        /// <summary>先頭ブレーキ表示リレー[AGS](D)</summary>
        private RelayItem _AGS = null;

        /// <summary>先頭ブレーキ表示リレー[AGF](A)</summary>
        private RelayItem _AGF = null;

        /// <summary>に種継電器[ECM]</summary>
        private RelayItem _ECM = null;

        /// <summary>消灯表示条件時の明滅速度にする礎[SPE]</summary>
        private RelayItem _SPE = null;

        /// <summary>進路選択点灯リレー[PCC]</summary>
        private RelayItem _PCC = null;

        /// <summary>進路保留重複点灯リレー[PWC]</summary>
        private RelayItem _PWC = null;

        /// <summary>進路到着用手小節[POM]</summary>
        private RelayItem _POM = null;

        /// <summary>中間S扱い継電器[RCM]</summary>
        private RelayItem _RCM = null;

        /// <summary>A方向転換表示継電器[MAS]</summary>
        private RelayItem _MAS = null;

        /// <summary>A方向転換表示継電器[MAF]</summary>
        private RelayItem _MAF = null;

        /// <summary>時素子築造[SWE]</summary>
        private RelayItem _SWE = null;

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        private void Cleanup()
        {
            // Only managed wrappers are disposed here. The null checks are needed because the
            // constructor fills just thirteen slots, and every other field stays null until a
            // setter assigns it. The native record behind native, and the items held in its SOn
            // and pPn vectors, are not touched by this method.
            if(_ZRF != null) { _ZRF.Dispose(); }
            if(_TFA != null) { _TFA.Dispose(); }
            if(_TFD != null) { _TFD.Dispose(); }
            if(_FRS != null) { _FRS.Dispose(); }
            if(_FRF != null) { _FRF.Dispose(); }
            if(_MSS != null) { _MSS.Dispose(); }
            if(_MSF != null) { _MSF.Dispose(); }
            if(_MCS != null) { _MCS.Dispose(); }
            if(_MCF != null) { _MCF.Dispose(); }
            if(_CLS != null) { _CLS.Dispose(); }
            if(_MSC != null) { _MSC.Dispose(); }
            if(_AFC != null) { _AFC.Dispose(); }
            if(_ACC != null) { _ACC.Dispose(); }
            if(_ECC != null) { _ECC.Dispose(); }
            if(_ECS != null) { _ECS.Dispose(); }
            if(_ECF != null) { _ECF.Dispose(); }
            if(_RRW != null) { _RRW.Dispose(); }
            if(_RWD != null) { _RWD.Dispose(); }
            if(_GRS != null) { _GRS.Dispose(); }
            if(_GRF != null) { _GRF.Dispose(); }
            if(_SOM != null) { _SOM.Dispose(); }
            if(_TRN != null) { _TRN.Dispose(); }
            if(_TNE != null) { _TNE.Dispose(); }
            if(_TCS != null) { _TCS.Dispose(); }
            if(_TCF != null) { _TCF.Dispose(); }
            if(_MDM != null) { _MDM.Dispose(); }
            if(_MDA != null) { _MDA.Dispose(); }
            if(_MDS != null) { _MDS.Dispose(); }
            if(_MDF != null) { _MDF.Dispose(); }
            if(_PRT != null) { _PRT.Dispose(); }
            if(_SMP != null) { _SMP.Dispose(); }
            if(_MST != null) { _MST.Dispose(); }
            if(_MMS != null) { _MMS.Dispose(); }
            if(_AST != null) { _AST.Dispose(); }
            if(_SCT != null) { _SCT.Dispose(); }
            if(_RF1 != null) { _RF1.Dispose(); }
            if(_RFC != null) { _RFC.Dispose(); }
            if(_RF2 != null) { _RF2.Dispose(); }
            if(_ARN != null) { _ARN.Dispose(); }
            if(_ANE != null) { _ANE.Dispose(); }
            if(_ACS != null) { _ACS.Dispose(); }
            if(_ACF != null) { _ACF.Dispose(); }
            if(_WRK != null) { _WRK.Dispose(); }
            if(_POU != null) { _POU.Dispose(); }
            if(_POE != null) { _POE.Dispose(); }
            if(_STL != null) { _STL.Dispose(); }
            if(_MEE != null) { _MEE.Dispose(); }
            if(_MES != null) { _MES.Dispose(); }
            if(_UES != null) { _UES.Dispose(); }
            if(_UEF != null) { _UEF.Dispose(); }
            if(_AGS != null) { _AGS.Dispose(); }
            if(_AGF != null) { _AGF.Dispose(); }
            if(_ECM != null) { _ECM.Dispose(); }
            if(_SPE != null) { _SPE.Dispose(); }
            if(_PCC != null) { _PCC.Dispose(); }
            if(_PWC != null) { _PWC.Dispose(); }
            if(_POM != null) { _POM.Dispose(); }
            if(_RCM != null) { _RCM.Dispose(); }
            if(_MAS != null) { _MAS.Dispose(); }
            if(_MAF != null) { _MAF.Dispose(); }
            if(_SWE != null) { _SWE.Dispose(); }
        }

        /// <summary>
        /// ネイティブのリレー項目を破棄します。
        /// </summary>
        private static unsafe void DeleteNativeItem(gnsim.RelayItem* pointer)
        {
            // Teardown takes two calls on the same address. DestroyFilePath receives the item
            // reinterpreted as a NativeFilePath pointer, and only afterwards does Delete receive
            // it. Every setter calls this for the item already sitting in a native slot before it
            // overwrites that slot.
            NativeMethods.DestroyFilePath((NativeFilePath*)pointer);
            // The pointer is not used again after this call. Each caller immediately writes null,
            // then possibly a new pointer, into the slot it came from.
            NativeMethods.Delete(pointer);
        }

        /// <summary>
        /// ネイティブコードのアドレス値で初期化します。
        /// </summary>
        internal unsafe Relay (gnsim.Relay* iniNative)
        {
            // The pointer must be stored first, because from the next line on the slots are read
            // through native. Every property setter and both Get methods also dereference it, so a
            // null iniNative makes them fail.
            native = iniNative;

            // Each wrapper is built from the pointer of the native item already in the slot.
            _ZRF = new RelayItem(iniNative->ZRF);
            // Only ZRF, FRS, FRF, ECC, GRS, GRF, MDM, MDA, MDS, MDF, PRT, SMP and STL get wrappers
            // here. These are exactly the thirteen slots that LoadIniFile loads in place without a
            // key check. Every other property returns null until it is assigned, and AutoDelete is
            // left as the RelayItem constructor sets it.
            _FRS = new RelayItem(native->FRS);
            _FRF = new RelayItem(native->FRF);
            _ECC = new RelayItem(native->ECC);
            _GRS = new RelayItem(native->GRS);
            _GRF = new RelayItem(native->GRF);
            _MDM = new RelayItem(native->MDM);
            _MDA = new RelayItem(native->MDA);
            _MDS = new RelayItem(native->MDS);
            _MDF = new RelayItem(native->MDF);
            _PRT = new RelayItem(native->PRT);
            _SMP = new RelayItem(native->SMP);
            _STL = new RelayItem(native->STL);
        }

        /// <summary>環状線発インタロック継電器[ZRF]</summary>
        public unsafe RelayItem ZrfItem
        {
            // Returns the wrapper the constructor built for the native ZRF slot, unless a later
            // assignment replaced it. LoadIniFile calls LoadIniFile on this value with no null
            // check, so assigning null here makes a later LoadIniFile throw a
            // NullReferenceException.
            get { return _ZRF; }
            set
            {
                // The old wrapper is disposed first, before the native item in the slot is deleted
                // below.
                if(_ZRF != null) { _ZRF.Dispose(); }
                _ZRF = value;

                // The slot is read from the native record itself rather than from the old wrapper,
                // so whatever the record currently holds is freed, even when no wrapper was set
                // for it.
                gnsim.RelayItem* pointer = native->ZRF;
                if(pointer != null)
                {
                    // Freeing the item and then nulling the slot keeps the record from holding a
                    // released address while no new item is stored.
                    DeleteNativeItem(pointer);
                    native->ZRF = null;
                }

                // A null value ends here, leaving both the wrapper field and the native slot null.
                if(value != null)
                {
                    // AutoDelete is turned off whenever an item's pointer is placed in the native
                    // record. The same step appears in every setter and for every table entry in
                    // LoadIniFile.
                    value.AutoDelete = false;
                    // Example: after ZrfItem = x, native->ZRF equals x.Native and the getter
                    // returns x. Assigning y later disposes x, frees x.Native through
                    // DeleteNativeItem, and stores y.Native instead.
                    native->ZRF = value.Native;
                }
            }
        }

        /// <summary>停止中線路故障取消継電器[TFA](D)</summary>
        public unsafe RelayItem TfaItem
        {
            // Stays null until assigned. LoadIniFile builds a new item and assigns it here only
            // when the TFA key exists in the Relay section. With the key absent, the previous
            // wrapper and native slot are kept.
            get { return _TFA; }
            set
            {
                if(_TFA != null) { _TFA.Dispose(); }
                _TFA = value;

                // Uses the same replace sequence as ZrfItem: dispose the old wrapper, free the
                // native TFA item, then store value.Native with AutoDelete off.
                gnsim.RelayItem* pointer = native->TFA;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->TFA = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->TFA = value.Native;
                }
            }
        }

        /// <summary>停止中線路故障取消継電器[TFD](A)</summary>
        public unsafe RelayItem TfdItem
        {
            // LoadIniFile fills this right after TfaItem, under the same rule: only when the TFD
            // key exists.
            get { return _TFD; }
            set
            {
                if(_TFD != null) { _TFD.Dispose(); }
                _TFD = value;

                gnsim.RelayItem* pointer = native->TFD;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->TFD = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->TFD = value.Native;
                }
            }
        }

        /// <summary>前方開放継電器[FRS](D)</summary>
        public unsafe RelayItem FrsItem
        {
            // The constructor wraps this slot, so this returns a non-null wrapper from the start.
            // LoadIniFile loads the FRS key into it in place instead of assigning a new item.
            get { return _FRS; }
            set
            {
                if(_FRS != null) { _FRS.Dispose(); }
                _FRS = value;

                // When the constructor's wrapper is replaced, it has already been disposed above,
                // and its native FRS item is freed here.
                gnsim.RelayItem* pointer = native->FRS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->FRS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->FRS = value.Native;
                }
            }
        }

        /// <summary>前方開放継電器[FRF](A)</summary>
        public unsafe RelayItem FrfItem
        {
            // The constructor also wraps this slot. LoadIniFile reads the FRF key into it right
            // after FRS, with no key check.
            get { return _FRF; }
            set
            {
                if(_FRF != null) { _FRF.Dispose(); }
                _FRF = value;

                gnsim.RelayItem* pointer = native->FRF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->FRF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->FRF = value.Native;
                }
            }
        }

        /// <summary>降車駅進路進入不能防止継電器[MSS](D)</summary>
        public unsafe RelayItem MssItem
        {
            // Null until assigned. LoadIniFile sets it only when the MSS key exists, after the MS
            // table has been passed to SetMSsp.
            get { return _MSS; }
            set
            {
                if(_MSS != null) { _MSS.Dispose(); }
                _MSS = value;

                gnsim.RelayItem* pointer = native->MSS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MSS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MSS = value.Native;
                }
            }
        }

        /// <summary>降車駅進路進入不能防止継電器[MSF](A)</summary>
        public unsafe RelayItem MsfItem
        {
            // Follows MssItem in LoadIniFile, again only when its own key, MSF, is present.
            get { return _MSF; }
            set
            {
                if(_MSF != null) { _MSF.Dispose(); }
                _MSF = value;

                gnsim.RelayItem* pointer = native->MSF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MSF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MSF = value.Native;
                }
            }
        }

        /// <summary>駅停車方向進路[MCS]</summary>
        public unsafe RelayItem McsItem
        {
            // LoadIniFile assigns this after the three-level MC table is built and handed to
            // SetMCcsp, and only if the MCS key exists.
            get { return _MCS; }
            set
            {
                if(_MCS != null) { _MCS.Dispose(); }
                _MCS = value;

                gnsim.RelayItem* pointer = native->MCS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MCS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MCS = value.Native;
                }
            }
        }

        /// <summary>駅通過方向進路[MCF]</summary>
        public unsafe RelayItem McfItem
        {
            // Same rule as McsItem, using the MCF key. An absent key keeps whatever the slot held
            // before.
            get { return _MCF; }
            set
            {
                if(_MCF != null) { _MCF.Dispose(); }
                _MCF = value;

                gnsim.RelayItem* pointer = native->MCF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MCF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MCF = value.Native;
                }
            }
        }

        /// <summary>return_clear[CLS]</summary>
        public unsafe RelayItem ClsItem
        {
            // Assigned from the CLS key when present. The CL table, which LoadIniFile builds much
            // later, goes to SetCLcsp and not to this slot.
            get { return _CLS; }
            set
            {
                if(_CLS != null) { _CLS.Dispose(); }
                _CLS = value;

                gnsim.RelayItem* pointer = native->CLS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->CLS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->CLS = value.Native;
                }
            }
        }

        /// <summary>区間先端停止防護信号灯[AFC]</summary>
        public unsafe RelayItem AfcItem
        {
            // Set from the AFC key only after the AF, AS and AC tables have been passed on. With
            // the key absent, nothing changes.
            get { return _AFC; }
            set
            {
                if(_AFC != null) { _AFC.Dispose(); }
                _AFC = value;

                gnsim.RelayItem* pointer = native->AFC;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->AFC = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->AFC = value.Native;
                }
            }
        }

        /// <summary>区間末端停止防護信号灯[ACC]</summary>
        public unsafe RelayItem AccItem
        {
            // Filled right after AfcItem, under the same key-exists rule.
            get { return _ACC; }
            set
            {
                if(_ACC != null) { _ACC.Dispose(); }
                _ACC = value;

                gnsim.RelayItem* pointer = native->ACC;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ACC = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ACC = value.Native;
                }
            }
        }

        /// <summary>編成延長防護継電器[ECC]</summary>
        public unsafe RelayItem EccItem
        {
            // One of the constructor-wrapped slots. LoadIniFile loads the ECC key into this
            // wrapper in place, so it must be non-null when LoadIniFile runs.
            get { return _ECC; }
            set
            {
                if(_ECC != null) { _ECC.Dispose(); }
                _ECC = value;

                gnsim.RelayItem* pointer = native->ECC;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ECC = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ECC = value.Native;
                }
            }
        }

        /// <summary>編成延長防護信号灯[ECS]</summary>
        public unsafe RelayItem EcsItem
        {
            // Null until assigned. LoadIniFile sets it only when the ECS key exists, directly
            // after the in-place ECC load.
            get { return _ECS; }
            set
            {
                if(_ECS != null) { _ECS.Dispose(); }
                _ECS = value;

                gnsim.RelayItem* pointer = native->ECS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ECS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ECS = value.Native;
                }
            }
        }

        /// <summary>編成延長防護信号灯[ECF]</summary>
        public unsafe RelayItem EcfItem
        {
            // Follows EcsItem in LoadIniFile with the ECF key, under the same rule.
            get { return _ECF; }
            set
            {
                if(_ECF != null) { _ECF.Dispose(); }
                _ECF = value;

                gnsim.RelayItem* pointer = native->ECF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ECF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ECF = value.Native;
                }
            }
        }

        /// <summary>関区開通あるいは車掌方向転換失敗を担当車に伝送する継電器[RRW](D)</summary>
        public unsafe RelayItem RrwItem
        {
            // Assigned from the RRW key when present. Otherwise the getter keeps returning
            // whatever was set earlier, or null.
            get { return _RRW; }
            set
            {
                if(_RRW != null) { _RRW.Dispose(); }
                _RRW = value;

                gnsim.RelayItem* pointer = native->RRW;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->RRW = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->RRW = value.Native;
                }
            }
        }

        /// <summary>関区開通あるいは車掌方向転換失敗を担当車に伝送する継電器[RWD](A)</summary>
        public unsafe RelayItem RwdItem
        {
            // Follows RrwItem in LoadIniFile with the RWD key, and keeps its previous value when
            // that key is missing.
            get { return _RWD; }
            set
            {
                if(_RWD != null) { _RWD.Dispose(); }
                _RWD = value;

                gnsim.RelayItem* pointer = native->RWD;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->RWD = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->RWD = value.Native;
                }
            }
        }

        /// <summary>案内反応灯用継電器[GRS](D)</summary>
        public unsafe RelayItem GrsItem
        {
            // Constructor-wrapped. LoadIniFile reads GRS into it in place and then does the same
            // for GRF.
            get { return _GRS; }
            set
            {
                if(_GRS != null) { _GRS.Dispose(); }
                _GRS = value;

                gnsim.RelayItem* pointer = native->GRS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->GRS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->GRS = value.Native;
                }
            }
        }

        /// <summary>案内反応灯用継電器[GRF](A)</summary>
        public unsafe RelayItem GrfItem
        {
            // Constructor-wrapped like GrsItem, so it is non-null from the start unless a caller
            // assigns null.
            get { return _GRF; }
            set
            {
                if(_GRF != null) { _GRF.Dispose(); }
                _GRF = value;

                gnsim.RelayItem* pointer = native->GRF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->GRF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->GRF = value.Native;
                }
            }
        }

        /// <summary>
        /// SOnの一覧を取得します。
        /// </summary>
        public unsafe RelayItem[] GetSOn()
        {
            // The address of the vector inside the native record is taken rather than a copy. Its
            // length is read as the element distance pLast() - getptr().
            std.RelayItemVector* sOn0 = &native->SOn;
            // Pointer subtraction counts elements, not bytes. Example: with getptr() at address A
            // and pLast() three element slots further on, the array gets length 3. With a null
            // getptr() it gets length 0, and an empty array is returned.
            RelayItem[] result = new RelayItem[(sOn0->getptr() != null) ? (sOn0->pLast() - sOn0->getptr()) : 0];
            UInt32 i = 0;
            // The loop has no condition of its own and ends only through the break below, which
            // rechecks the vector on each pass.
            for(;; ++i)
            {
                std.RelayItemVector* sOn = &native->SOn;
                // The bound is recomputed from the vector on each pass. It matches the array
                // length as long as the vector does not change during the call.
                if(sOn->getptr() == null || i >= sOn->pLast() - sOn->getptr()) { break; }

                // Each entry is wrapped by its pointer. The native items stay in the vector.
                result[i] = new RelayItem(sOn->getptr()[i]);
            }
            // A new array is built on each call, so changing its entries does not change the
            // native vector.
            return result;
        }

        /// <summary>PPnの一覧を取得します。</summary>
        public unsafe RelayItem[] GetPPn()
        {
            // Reads the pPn vector the same way GetSOn reads SOn: the length is the element
            // distance pLast() - getptr(), or zero when getptr() is null.
            std.RelayItemVector* pPn0 = &native->pPn;
            var result = new RelayItem[(pPn0->getptr() != null) ? (pPn0->pLast() - pPn0->getptr()) : 0];

            uint i = 0;
            for(;; ++i)
            {
                std.RelayItemVector* pPn = &native->pPn;
                // Both the null test and the bound are reread on each pass. Index i runs from 0 to
                // the length minus one.
                if(pPn->getptr() == null || i >= pPn->pLast() - pPn->getptr()) { break; }
                // Each wrapper is built directly from the stored pointer, with AutoDelete left as
                // the RelayItem constructor sets it.
                result[i] = new RelayItem(pPn->getptr()[i]);
            }
            // Example: a vector of two items gives a two-element array. An unset vector gives an
            // empty array, never null.
            return result;
        }

        /// <summary>停止位置表示器[SOM]６～０</summary>
        public unsafe RelayItem SomItem
        {
            // Null until LoadIniFile finds the SOM key, which it checks right after the PM table
            // is passed to SetPMp.
            get { return _SOM; }
            set
            {
                if(_SOM != null) { _SOM.Dispose(); }
                _SOM = value;

                gnsim.RelayItem* pointer = native->SOM;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->SOM = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->SOM = value.Native;
                }
            }
        }

        /// <summary>列車検知継電器[TRN]</summary>
        public unsafe RelayItem TrnItem
        {
            // Set from the TRN key when present, after the TC, TM and TN tables have been passed
            // on.
            get { return _TRN; }
            set
            {
                if(_TRN != null) { _TRN.Dispose(); }
                _TRN = value;

                gnsim.RelayItem* pointer = native->TRN;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->TRN = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->TRN = value.Native;
                }
            }
        }

        /// <summary>逆方向進路検知防止継電器[TNE]</summary>
        public unsafe RelayItem TneItem
        {
            // Follows TrnItem in LoadIniFile with the TNE key.
            get { return _TNE; }
            set
            {
                if(_TNE != null) { _TNE.Dispose(); }
                _TNE = value;

                gnsim.RelayItem* pointer = native->TNE;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->TNE = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->TNE = value.Native;
                }
            }
        }

        /// <summary>most_now[TCS](D)</summary>
        public unsafe RelayItem TcsItem
        {
            // Assigned from TCS when present. The similarly named TC table earlier in LoadIniFile
            // holds separate items and goes to SetTCp.
            get { return _TCS; }
            set
            {
                if(_TCS != null) { _TCS.Dispose(); }
                _TCS = value;

                gnsim.RelayItem* pointer = native->TCS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->TCS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->TCS = value.Native;
                }
            }
        }

        /// <summary>most_now[TCF](A)</summary>
        public unsafe RelayItem TcfItem
        {
            // Follows TcsItem with the TCF key, under the same key-exists rule.
            get { return _TCF; }
            set
            {
                if(_TCF != null) { _TCF.Dispose(); }
                _TCF = value;

                gnsim.RelayItem* pointer = native->TCF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->TCF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->TCF = value.Native;
                }
            }
        }

        /// <summary>セル式ATC調整器[MDM]</summary>
        public unsafe RelayItem MdmItem
        {
            // Constructor-wrapped. LoadIniFile loads MDM, MDA, MDS, MDF, PRT and SMP into their
            // existing wrappers one after another.
            get { return _MDM; }
            set
            {
                if(_MDM != null) { _MDM.Dispose(); }
                _MDM = value;

                gnsim.RelayItem* pointer = native->MDM;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MDM = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MDM = value.Native;
                }
            }
        }

        /// <summary>セル式ATC調整器[MDA]</summary>
        public unsafe RelayItem MdaItem
        {
            // Non-null from construction, as the in-place load in LoadIniFile requires.
            get { return _MDA; }
            set
            {
                if(_MDA != null) { _MDA.Dispose(); }
                _MDA = value;

                gnsim.RelayItem* pointer = native->MDA;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MDA = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MDA = value.Native;
                }
            }
        }

        /// <summary>セル式ATC調整器[MDS]</summary>
        public unsafe RelayItem MdsItem
        {
            // Constructor-wrapped. Replacing it here changes which wrapper the later in-place MDS
            // load in LoadIniFile uses.
            get { return _MDS; }
            set
            {
                if(_MDS != null) { _MDS.Dispose(); }
                _MDS = value;

                gnsim.RelayItem* pointer = native->MDS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MDS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MDS = value.Native;
                }
            }
        }

        /// <summary>セル式ATC調整器[MDF]</summary>
        public unsafe RelayItem MdfItem
        {
            // Constructor-wrapped and loaded in place, like the other MD slots.
            get { return _MDF; }
            set
            {
                if(_MDF != null) { _MDF.Dispose(); }
                _MDF = value;

                gnsim.RelayItem* pointer = native->MDF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MDF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MDF = value.Native;
                }
            }
        }

        /// <summary>セル式ATC調整器[PRT]</summary>
        public unsafe RelayItem PrtItem
        {
            // Constructor-wrapped. LoadIniFile calls LoadIniFile on it with the PRT key and no
            // existence check.
            get { return _PRT; }
            set
            {
                if(_PRT != null) { _PRT.Dispose(); }
                _PRT = value;

                gnsim.RelayItem* pointer = native->PRT;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->PRT = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->PRT = value.Native;
                }
            }
        }

        /// <summary>セル式ATC調整器[SMP]</summary>
        public unsafe RelayItem SmpItem
        {
            // The last of the constructor-wrapped group that LoadIniFile loads in place before the
            // MST check.
            get { return _SMP; }
            set
            {
                if(_SMP != null) { _SMP.Dispose(); }
                _SMP = value;

                gnsim.RelayItem* pointer = native->SMP;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->SMP = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->SMP = value.Native;
                }
            }
        }

        /// <summary>セルリレー条件ＺＲの統合[MST]</summary>
        public unsafe RelayItem MstItem
        {
            // Null until LoadIniFile finds the MST key. MST, MMS, AST and SCT are each checked
            // separately, in that order.
            get { return _MST; }
            set
            {
                if(_MST != null) { _MST.Dispose(); }
                _MST = value;

                gnsim.RelayItem* pointer = native->MST;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MST = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MST = value.Native;
                }
            }
        }

        /// <summary>セルリレー条件ＺＲの統合[MMS]</summary>
        public unsafe RelayItem MmsItem
        {
            // Assigned from the MMS key when present.
            get { return _MMS; }
            set
            {
                if(_MMS != null) { _MMS.Dispose(); }
                _MMS = value;

                gnsim.RelayItem* pointer = native->MMS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MMS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MMS = value.Native;
                }
            }
        }

        /// <summary>セルリレー条件ＺＲの統合[AST]</summary>
        public unsafe RelayItem AstItem
        {
            // Assigned from the AST key when present. The AS table holds a different set of items.
            get { return _AST; }
            set
            {
                if(_AST != null) { _AST.Dispose(); }
                _AST = value;

                gnsim.RelayItem* pointer = native->AST;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->AST = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->AST = value.Native;
                }
            }
        }

        /// <summary>セルリレー条件ＺＲの統合[SCT]</summary>
        public unsafe RelayItem SctItem
        {
            get { return _SCT; }
            set
            {
                if(_SCT != null) { _SCT.Dispose(); }
                // This setter frees the native SCT item before storing value in _SCT, the reverse
                // of the other setters' order. The outcome is the same because the two steps touch
                // different state. Example: with old wrapper o and new item n, o is disposed, the
                // item in native->SCT is freed, the slot is nulled, and then both _SCT and the
                // slot refer to n.
                var sCT = native->SCT;
                if(sCT != null)
                {
                    DeleteNativeItem(sCT);
                    native->SCT = null;
                }
                _SCT = value;

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->SCT = value.Native;
                }
            }
        }

        /// <summary>現示灯[RF1]</summary>
        public unsafe RelayItem Rf1Item
        {
            // Null until LoadIniFile finds RF1. RF1, RFC and RF2 are loaded in that order, each
            // under its own key check.
            get { return _RF1; }
            set
            {
                if(_RF1 != null) { _RF1.Dispose(); }
                _RF1 = value;

                gnsim.RelayItem* pointer = native->RF1;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->RF1 = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->RF1 = value.Native;
                }
            }
        }

        /// <summary>反応灯用継電器[RFC]</summary>
        public unsafe RelayItem RfcItem
        {
            // Assigned from the RFC key when present, between Rf1Item and Rf2Item.
            get { return _RFC; }
            set
            {
                if(_RFC != null) { _RFC.Dispose(); }
                _RFC = value;

                gnsim.RelayItem* pointer = native->RFC;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->RFC = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->RFC = value.Native;
                }
            }
        }

        /// <summary>反応灯用継電器[RF2]</summary>
        public unsafe RelayItem Rf2Item
        {
            // Assigned from the RF2 key when present, just before the AN table is built.
            get { return _RF2; }
            set
            {
                if(_RF2 != null) { _RF2.Dispose(); }
                _RF2 = value;

                gnsim.RelayItem* pointer = native->RF2;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->RF2 = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->RF2 = value.Native;
                }
            }
        }

        /// <summary>入区間継電器[ARN]</summary>
        public unsafe RelayItem ArnItem
        {
            // Set after the AN table has gone to SetANp, and only when the ARN key exists.
            get { return _ARN; }
            set
            {
                if(_ARN != null) { _ARN.Dispose(); }
                _ARN = value;

                gnsim.RelayItem* pointer = native->ARN;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ARN = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ARN = value.Native;
                }
            }
        }

        /// <summary>入区間継電器[ANE]</summary>
        public unsafe RelayItem AneItem
        {
            // Follows ArnItem with the ANE key.
            get { return _ANE; }
            set
            {
                if(_ANE != null) { _ANE.Dispose(); }
                _ANE = value;

                gnsim.RelayItem* pointer = native->ANE;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ANE = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ANE = value.Native;
                }
            }
        }

        /// <summary>区間状態表示器[ACS]</summary>
        public unsafe RelayItem AcsItem
        {
            // Assigned from ACS when present. It is separate from the entries of the AC table.
            get { return _ACS; }
            set
            {
                if(_ACS != null) { _ACS.Dispose(); }
                _ACS = value;

                gnsim.RelayItem* pointer = native->ACS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ACS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ACS = value.Native;
                }
            }
        }

        /// <summary>区間状態表示器[ACF]</summary>
        public unsafe RelayItem AcfItem
        {
            // Assigned from ACF when present, right after AcsItem.
            get { return _ACF; }
            set
            {
                if(_ACF != null) { _ACF.Dispose(); }
                _ACF = value;

                gnsim.RelayItem* pointer = native->ACF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ACF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ACF = value.Native;
                }
            }
        }

        /// <summary>工区情報[WRK]</summary>
        public unsafe RelayItem WrkItem
        {
            // Assigned from WRK when present. Otherwise the slot keeps its previous value.
            get { return _WRK; }
            set
            {
                if(_WRK != null) { _WRK.Dispose(); }
                _WRK = value;

                gnsim.RelayItem* pointer = native->WRK;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->WRK = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->WRK = value.Native;
                }
            }
        }

        /// <summary>進路要求[POU]</summary>
        public unsafe RelayItem PouItem
        {
            // Assigned from POU when present.
            get { return _POU; }
            set
            {
                if(_POU != null) { _POU.Dispose(); }
                _POU = value;

                gnsim.RelayItem* pointer = native->POU;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->POU = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->POU = value.Native;
                }
            }
        }

        /// <summary>進路要求[POE]</summary>
        public unsafe RelayItem PoeItem
        {
            // Assigned from POE when present, just before the in-place STL load.
            get { return _POE; }
            set
            {
                if(_POE != null) { _POE.Dispose(); }
                _POE = value;

                gnsim.RelayItem* pointer = native->POE;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->POE = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->POE = value.Native;
                }
            }
        }

        /// <summary>運転停止[STL]</summary>
        public unsafe RelayItem StlItem
        {
            // Constructor-wrapped. LoadIniFile loads STL into it in place, so replacing it with
            // null makes that call throw.
            get { return _STL; }
            set
            {
                if(_STL != null) { _STL.Dispose(); }
                _STL = value;

                gnsim.RelayItem* pointer = native->STL;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->STL = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->STL = value.Native;
                }
            }
        }

        /// <summary>ATC-ON[MEE]</summary>
        public unsafe RelayItem MeeItem
        {
            // Null until LoadIniFile finds MEE. MEE, MES, UES and UEF follow STL, each with its
            // own check.
            get { return _MEE; }
            set
            {
                if(_MEE != null) { _MEE.Dispose(); }
                _MEE = value;

                gnsim.RelayItem* pointer = native->MEE;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MEE = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MEE = value.Native;
                }
            }
        }

        /// <summary>ATC-ON[MES]</summary>
        public unsafe RelayItem MesItem
        {
            // Assigned from MES when present, right after MeeItem.
            get { return _MES; }
            set
            {
                if(_MES != null) { _MES.Dispose(); }
                _MES = value;

                gnsim.RelayItem* pointer = native->MES;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MES = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MES = value.Native;
                }
            }
        }

        /// <summary>担当車ATC-ONリレー[UES](D)</summary>
        public unsafe RelayItem UesItem
        {
            // Assigned from UES when present.
            get { return _UES; }
            set
            {
                if(_UES != null) { _UES.Dispose(); }
                _UES = value;

                gnsim.RelayItem* pointer = native->UES;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->UES = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->UES = value.Native;
                }
            }
        }

        /// <summary>担当車ATC-ONリレー[UEF](A)</summary>
        public unsafe RelayItem UefItem
        {
            // The last of that group. The AD and AP tables come next in LoadIniFile.
            get { return _UEF; }
            set
            {
                if(_UEF != null) { _UEF.Dispose(); }
                _UEF = value;

                gnsim.RelayItem* pointer = native->UEF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->UEF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->UEF = value.Native;
                }
            }
        }

        /// <summary>先頭ブレーキ表示リレー[AGS](D)</summary>
        public unsafe RelayItem AgsItem
        {
            // Set after the AG table has been passed to SetAGsp, and only when AGS exists.
            get { return _AGS; }
            set
            {
                if(_AGS != null) { _AGS.Dispose(); }
                _AGS = value;

                gnsim.RelayItem* pointer = native->AGS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->AGS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->AGS = value.Native;
                }
            }
        }

        /// <summary>先頭ブレーキ表示リレー[AGF](A)</summary>
        public unsafe RelayItem AgfItem
        {
            // Follows AgsItem with the AGF key.
            get { return _AGF; }
            set
            {
                if(_AGF != null) { _AGF.Dispose(); }
                _AGF = value;

                gnsim.RelayItem* pointer = native->AGF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->AGF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->AGF = value.Native;
                }
            }
        }

        /// <summary>に種継電器[ECM]</summary>
        public unsafe RelayItem EcmItem
        {
            // Assigned from ECM when present.
            get { return _ECM; }
            set
            {
                if(_ECM != null) { _ECM.Dispose(); }
                _ECM = value;

                gnsim.RelayItem* pointer = native->ECM;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->ECM = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->ECM = value.Native;
                }
            }
        }

        /// <summary>消灯表示条件時の明滅速度にする礎[SPE]</summary>
        public unsafe RelayItem SpeItem
        {
            // Assigned from SPE when present. The EN scan of the file follows.
            get { return _SPE; }
            set
            {
                if(_SPE != null) { _SPE.Dispose(); }
                _SPE = value;

                gnsim.RelayItem* pointer = native->SPE;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->SPE = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->SPE = value.Native;
                }
            }
        }

        /// <summary>進路選択点灯リレー[PCC]</summary>
        public unsafe RelayItem PccItem
        {
            // Set after the EN and EP tables have been passed on, and only when PCC exists.
            get { return _PCC; }
            set
            {
                if(_PCC != null) { _PCC.Dispose(); }
                _PCC = value;

                gnsim.RelayItem* pointer = native->PCC;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->PCC = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->PCC = value.Native;
                }
            }
        }

        /// <summary>進路保留重複点灯リレー[PWC]</summary>
        public unsafe RelayItem PwcItem
        {
            // Assigned from PWC when present, right after PccItem.
            get { return _PWC; }
            set
            {
                if(_PWC != null) { _PWC.Dispose(); }
                _PWC = value;

                gnsim.RelayItem* pointer = native->PWC;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->PWC = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->PWC = value.Native;
                }
            }
        }

        /// <summary>進路到着用手小節[POM]</summary>
        public unsafe RelayItem PomItem
        {
            // Assigned from POM when present.
            get { return _POM; }
            set
            {
                if(_POM != null) { _POM.Dispose(); }
                _POM = value;

                gnsim.RelayItem* pointer = native->POM;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->POM = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->POM = value.Native;
                }
            }
        }

        /// <summary>中間S扱い継電器[RCM]</summary>
        public unsafe RelayItem RcmItem
        {
            // Assigned from RCM when present, just before the TT table.
            get { return _RCM; }
            set
            {
                if(_RCM != null) { _RCM.Dispose(); }
                _RCM = value;

                gnsim.RelayItem* pointer = native->RCM;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->RCM = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->RCM = value.Native;
                }
            }
        }

        /// <summary>A方向転換表示継電器[MAS]</summary>
        public unsafe RelayItem MasItem
        {
            // Set only when the MAS key exists, after the MA table has been passed to SetMAap.
            get { return _MAS; }
            set
            {
                if(_MAS != null) { _MAS.Dispose(); }
                _MAS = value;

                gnsim.RelayItem* pointer = native->MAS;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MAS = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MAS = value.Native;
                }
            }
        }

        /// <summary>A方向転換表示継電器[MAF]</summary>
        public unsafe RelayItem MafItem
        {
            // Follows MasItem with the MAF key.
            get { return _MAF; }
            set
            {
                if(_MAF != null) { _MAF.Dispose(); }
                _MAF = value;

                gnsim.RelayItem* pointer = native->MAF;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->MAF = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->MAF = value.Native;
                }
            }
        }

        /// <summary>時素子築造[SWE]</summary>
        public unsafe RelayItem SweItem
        {
            // The last slot LoadIniFile assigns, just before CheckSameAddress runs.
            get { return _SWE; }
            set
            {
                if(_SWE != null) { _SWE.Dispose(); }
                _SWE = value;

                gnsim.RelayItem* pointer = native->SWE;
                if(pointer != null)
                {
                    DeleteNativeItem(pointer);
                    native->SWE = null;
                }

                if(value != null)
                {
                    value.AutoDelete = false;
                    native->SWE = value.Native;
                }
            }
        }

        /// <summary>
        /// 指定したINIファイルを読み込みオブジェクトの初期化を行います。
        /// </summary>
        public void LoadIniFile(string filePath)
        {
            // ZRF is loaded into the wrapper the constructor built, with no key check. The call
            // throws a NullReferenceException if ZrfItem was set to null beforehand.
            ZrfItem.LoadIniFile(filePath, Section, "ZRF");

            // Optional single items follow one pattern: only when the key exists is a new item
            // built, loaded and assigned, and the setter then frees the native item that was in
            // the slot. An absent key leaves the slot as it was, so a second LoadIniFile with
            // fewer keys keeps the older items.
            if(Ini.IniFileKeyExists(filePath, Section, "TFA"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "TFA");
                TfaItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "TFD"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "TFD");
                TfdItem = item;
            }

            // FA entries go into faTable[group][index]. They come from one of two key forms: the
            // single-group form FA{n}, or, if that finds nothing, the FA{index}{group} form.
            Dictionary<Int16, Dictionary<Int16, RelayItem>> faTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            // This is the single-group scan over FA1 to FA32, and every hit lands in group 1.
            // Example: FA1 and FA2 present give faTable[1][1] and faTable[1][2].
            for(Int16 i = 0; i < 32; ++i)
            {
                Int16 j = (Int16)(i + 1);
                if(Ini.IniFileKeyExists(filePath, Section, string.Format("FA{0}", j)))
                {
                    if(!faTable.ContainsKey(1)) { faTable[1] = new Dictionary<short, RelayItem>(); }
                    RelayItem item = new RelayItem();
                    item.LoadIniFile(filePath, Section, string.Format("FA{0}", j));
                    // Table items keep AutoDelete off, just as items assigned to native slots do.
                    item.AutoDelete = false;
                    faTable[1][j] = item;
                }
                else if(i == 8 && faTable.Count == 0)
                {
                    // The scan gives up at FA9 when FA1 through FA9 are all missing, so FA10 to
                    // FA32 are never checked in this form. If FA9 exists, or an earlier key was
                    // found, the scan runs on to FA32.
                    break;
                }
            }

            // The two-digit form is tried only when the single-group form found nothing. A file
            // using both forms gets only its single-group entries.
            if(faTable.Count == 0)
            {
                for(Int16 i = 0; i < 9; ++i)
                {
                    for(Int16 j = 0; j < 32; ++j)
                    {
                        Int16 _j = (Int16)(j + 1);
                        Int16 _i = (Int16)(i + 1);
                        // The key puts the index first and the group last, with index 1..32 and
                        // group 1..9. Example: FA153 is index 15, group 3, and is stored at
                        // faTable[3][15].
                        if(Ini.IniFileKeyExists(filePath, Section, string.Format("FA{0}{1}", _j, _i)))
                        {
                            if(!faTable.ContainsKey(_i)) { faTable[_i] = new Dictionary<short, RelayItem>(); }
                            // An entry already present for this group and index is kept rather
                            // than replaced.
                            if(!faTable[_i].ContainsKey(_j))
                            {
                                RelayItem item = new RelayItem();
                                item.LoadIniFile(filePath, Section, string.Format("FA{0}{1}", _j, _i));
                                item.AutoDelete = false;
                                faTable[_i][_j] = item;
                            }
                        }
                    }
                }
            }
            // The table goes to SetFAap even when it is empty.
            SetFAap(faTable);

            // DS1 to DS9 are read into a flat table keyed by the digit. Gaps are allowed, so DS1
            // and DS3 give keys 1 and 3 only.
            Dictionary<Int16, RelayItem> dsTable = new Dictionary<short, RelayItem>();
            for(Int16 i = 0; i < 9; ++i)
            {
                Int16 _i = (Int16)(i + 1);
                if(Ini.IniFileKeyExists(filePath, Section, string.Format("DS{0}", _i)))
                {
                    RelayItem relayItem = new RelayItem();
                    relayItem.LoadIniFile(filePath, Section, string.Format("DS{0}", _i));
                    relayItem.AutoDelete = false;
                    dsTable[_i] = relayItem;
                }
            }
            SetDSp(dsTable);

            // FRS and FRF are loaded in place into the constructor's wrappers, with no key check.
            FrsItem.LoadIniFile(filePath, Section, "FRS");
            FrfItem.LoadIniFile(filePath, Section, "FRF");

            // The MS key is written item-first, then group: "MS{item}{group}" with item 1..8 and
            // group 1..9. It is stored as msTable[group][item]. For example, "MS32" lands at
            // msTable[2][3].
            Dictionary<Int16, Dictionary<Int16, RelayItem>> msTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    // The local names are swapped against the loop counters: _i is the item taken
                    // from j, and _j is the group taken from i. This is what makes the key read
                    // item-first while the table is keyed group-first.
                    Int16 _i = (Int16)(j + 1);
                    Int16 _j = (Int16)(i + 1);
                    if(Ini.IniFileKeyExists(filePath, Section, string.Format("MS{0}{1}", _i, _j)))
                    {
                        if(!msTable.ContainsKey(_j)) { msTable[_j] = new Dictionary<short, RelayItem>(); }
                        RelayItem relayItem2 = new RelayItem();
                        relayItem2.LoadIniFile(filePath, Section, string.Format("MS{0}{1}", _i, _j));
                        relayItem2.AutoDelete = false;
                        msTable[_j][_i] = relayItem2;
                    }
                }
            }
            // MS entries reach SetMSsp before the single MSS and MSF items are loaded.
            SetMSsp(msTable);

            if(Ini.IniFileKeyExists(filePath, Section, "MSS"))
            {
                RelayItem relayItem3 = new RelayItem();
                relayItem3.LoadIniFile(filePath, Section, "MSS");
                MssItem = relayItem3;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "MSF"))
            {
                RelayItem relayItem4 = new RelayItem();
                relayItem4.LoadIniFile(filePath, Section, "MSF");
                MsfItem = relayItem4;
            }

            // The MC key is "MC{a}{b}{c}", with a = 1..9, b = 1..8 and c = 1..9. It is stored
            // outermost-last, as mcTable[c][b][a]. For example, "MC123" lands at mcTable[3][2][1].
            Dictionary<Int16, Dictionary<Int16, Dictionary<Int16, RelayItem>>> mcTable = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    for(Int16 k = 0; k < 9; ++k)
                    {
                        // _i comes from the innermost counter k and _k from the outermost counter
                        // i. So the key's first digit becomes the innermost table key and its last
                        // digit the outermost.
                        Int16 _i = (Int16)(k + 1);
                        Int16 _j = (Int16)(j + 1);
                        Int16 _k = (Int16)(i + 1);
                        if(Ini.IniFileKeyExists(filePath, Section, string.Format("MC{0}{1}{2}", _i, _j, _k)))
                        {
                            if(!mcTable.ContainsKey(_k)) { mcTable[_k] = new Dictionary<short, Dictionary<short, RelayItem>>(); }
                            if(!mcTable[_k].ContainsKey(_j)) { mcTable[_k][_j] = new Dictionary<short, RelayItem>(); }
                            RelayItem relayItem5 = new RelayItem();
                            relayItem5.LoadIniFile(filePath, Section, string.Format("MC{0}{1}{2}", _i, _j, _k));
                            relayItem5.AutoDelete = false;
                            mcTable[_k][_j][_i] = relayItem5;
                        }
                    }
                }
            }
            // The MC table is passed on even when no MC key exists.
            SetMCcsp(mcTable);

            if(Ini.IniFileKeyExists(filePath, Section, "MCS"))
            {
                RelayItem relayItem6 = new RelayItem();
                relayItem6.LoadIniFile(filePath, Section, "MCS");
                McsItem = relayItem6;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "MCF"))
            {
                RelayItem relayItem7 = new RelayItem();
                relayItem7.LoadIniFile(filePath, Section, "MCF");
                McfItem = relayItem7;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "CLS"))
            {
                RelayItem relayItem8 = new RelayItem();
                relayItem8.LoadIniFile(filePath, Section, "CLS");
                ClsItem = relayItem8;
            }

            // AF keys are AF{index}{group}, with index 1..32 and group 1..9, stored at
            // afTable[group][index].
            Dictionary<Int16, Dictionary<Int16, RelayItem>> afTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 32; ++j)
                {
                    Int16 _j = (Int16)(j + 1);
                    Int16 _i = (Int16)(i + 1);
                    // Example: AF231 is index 23 and group 1, stored at afTable[1][23]. AF11 is
                    // index 1, group 1.
                    if(Ini.IniFileKeyExists(filePath, Section, string.Format("AF{0}{1}", _j, _i)))
                    {
                        if(!afTable.ContainsKey(_i)) { afTable[_i] = new Dictionary<short, RelayItem>(); }
                        RelayItem relayItem9 = new RelayItem();
                        relayItem9.LoadIniFile(filePath, Section, string.Format("AF{0}{1}", _j, _i));
                        relayItem9.AutoDelete = false;
                        afTable[_i][_j] = relayItem9;
                    }
                }
            }
            SetAFap(afTable);

            // AS keys, like the SC, SP, ST, SS and AG keys below, take the form AS{index}{group}
            // with index 1..8 and group 1..9. They are stored at asTable[group][index]; for
            // example, AS21 lands at asTable[1][2].
            Dictionary<Int16, Dictionary<Int16, RelayItem>> asTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    Int16 _j = (Int16)(j + 1);
                    Int16 _i = (Int16)(i + 1);
                    if(Ini.IniFileKeyExists(filePath, Section, string.Format("AS{0}{1}", _j, _i)))
                    {
                        if(!asTable.ContainsKey(_i)) { asTable[_i] = new Dictionary<short, RelayItem>(); }
                        RelayItem item0 = new RelayItem();
                        item0.LoadIniFile(filePath, Section, string.Format("AS{0}{1}", _j, _i));
                        item0.AutoDelete = false;
                        asTable[_i][_j] = item0;
                    }
                }
            }
            SetASsp(asTable);

            // AC keys use the same three-level layout as MC: "AC{k}{j}{i}" is stored at
            // acTable[i][j][k].
            Dictionary<Int16, Dictionary<Int16, Dictionary<Int16, RelayItem>>> acTable = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    for(Int16 k = 0; k < 9; ++k)
                    {
                        Int16 _k = (Int16)(k + 1);
                        Int16 _j = (Int16)(j + 1);
                        Int16 _i = (Int16)(i + 1);
                        // Example: AC123 is k = 1, j = 2, i = 3, and lands at acTable[3][2][1].
                        if(Ini.IniFileKeyExists(filePath, Section, string.Format("AC{0}{1}{2}", _k, _j, _i)))
                        {
                            if(!acTable.ContainsKey(_i)) { acTable[_i] = new Dictionary<short, Dictionary<short, RelayItem>>(); }
                            if(!acTable[_i].ContainsKey(_j)) { acTable[_i][_j] = new Dictionary<short, RelayItem>(); }
                            RelayItem relayItem10 = new RelayItem();
                            relayItem10.LoadIniFile(filePath, Section, string.Format("AC{0}{1}{2}", _k, _j, _i));
                            relayItem10.AutoDelete = false;
                            acTable[_i][_j][_k] = relayItem10;
                        }
                    }
                }
            }
            SetACcsp(acTable);

            // AFC and ACC are loaded only after all three A tables have been handed on.
            if(Ini.IniFileKeyExists(filePath, Section, "AFC"))
            {
                RelayItem relayItem11 = new RelayItem();
                relayItem11.LoadIniFile(filePath, Section, "AFC");
                AfcItem = relayItem11;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "ACC"))
            {
                RelayItem relayItem12 = new RelayItem();
                relayItem12.LoadIniFile(filePath, Section, "ACC");
                AccItem = relayItem12;
            }

            // ECC is loaded in place into the constructor's wrapper, with no key check.
            EccItem.LoadIniFile(filePath, Section, "ECC");

            if(Ini.IniFileKeyExists(filePath, Section, "ECS"))
            {
                RelayItem relayItem13 = new RelayItem();
                relayItem13.LoadIniFile(filePath, Section, "ECS");
                EcsItem = relayItem13;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "ECF"))
            {
                RelayItem relayItem14 = new RelayItem();
                relayItem14.LoadIniFile(filePath, Section, "ECF");
                EcfItem = relayItem14;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "RRW"))
            {
                RelayItem relayItem15 = new RelayItem();
                relayItem15.LoadIniFile(filePath, Section, "RRW");
                RrwItem = relayItem15;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "RWD"))
            {
                RelayItem relayItem16 = new RelayItem();
                relayItem16.LoadIniFile(filePath, Section, "RWD");
                RwdItem = relayItem16;
            }

            // GRS and GRF are loaded in place, like FRS and FRF.
            GrsItem.LoadIniFile(filePath, Section, "GRS");
            GrfItem.LoadIniFile(filePath, Section, "GRF");

            Dictionary<Int16, Dictionary<Int16, RelayItem>> scTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    Int16 _j = (Int16)(j + 1);
                    Int16 _i = (Int16)(i + 1);
                    // Example: SC38 is index 3, group 8, and lands at scTable[8][3].
                    if(Ini.IniFileKeyExists(filePath, Section, string.Format("SC{0}{1}", _j, _i)))
                    {
                        if(!scTable.ContainsKey(_i)) { scTable[_i] = new Dictionary<short, RelayItem>(); }
                        RelayItem relayItem17 = new RelayItem();
                        relayItem17.LoadIniFile(filePath, Section, string.Format("SC{0}{1}", _j, _i));
                        relayItem17.AutoDelete = false;
                        scTable[_i][_j] = relayItem17;
                    }
                }
            }
            SetSCsp(scTable);

            Dictionary<Int16, Dictionary<Int16, RelayItem>> spTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    Int16 _j = (Int16)(j + 1);
                    Int16 _i = (Int16)(i + 1);
                    // Example: SP81 is index 8, group 1, and lands at spTable[1][8].
                    if(Ini.IniFileKeyExists(filePath, Section, string.Format("SP{0}{1}", _j, _i)))
                    {
                        if(!spTable.ContainsKey(_i)) { spTable[_i] = new Dictionary<short, RelayItem>(); }
                        RelayItem relayItem18 = new RelayItem();
                        relayItem18.LoadIniFile(filePath, Section, string.Format("SP{0}{1}", _j, _i));
                        relayItem18.AutoDelete = false;
                        spTable[_i][_j] = relayItem18;
                    }
                }
            }
            SetSPsp(spTable);

            Dictionary<Int16, Dictionary<Int16, RelayItem>> stTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    Int16 _j = (Int16)(j + 1);
                    Int16 _i = (Int16)(i + 1);
                    // Example: ST19 is index 1, group 9, and lands at stTable[9][1].
                    if(Ini.IniFileKeyExists(filePath, Section, string.Format("ST{0}{1}", _j, _i)))
                    {
                        if(!stTable.ContainsKey(_i)) { stTable[_i] = new Dictionary<short, RelayItem>(); }
                        RelayItem relayItem19 = new RelayItem();
                        relayItem19.LoadIniFile(filePath, Section, string.Format("ST{0}{1}", _j, _i));
                        relayItem19.AutoDelete = false;
                        stTable[_i][_j] = relayItem19;
                    }
                }
            }
            SetSTsp(stTable);

            // SO items form a gap-free list: numbering starts at SO1 and stops at the first
            // missing number.
            List<RelayItem> list = new List<RelayItem>();
            if(Ini.IniFileKeyExists(filePath, Section, string.Format("SO{0}", 1)))
            {
                // Each pass loads SO{i}, whose key has already been found, before probing the next
                // number. Example: with SO1, SO2 and SO4 present, the list holds SO1 and SO2, and
                // SO4 is never read.
                for(Int16 i = 1;; ++i)
                {
                    RelayItem relayItem20 = new RelayItem();
                    relayItem20.LoadIniFile(filePath, Section, string.Format("SO{0}", i));
                    relayItem20.AutoDelete = false;
                    list.Add(relayItem20);
                    if(!Ini.IniFileKeyExists(filePath, Section, string.Format("SO{0}", i + 1))) { break; }
                }
            }
            // Without SO1, an empty array is still passed to SetSOn.
            SetSOn(list.ToArray());

            Dictionary<Int16, Dictionary<Int16, RelayItem>> ssTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    Int16 _j = (Int16)(j + 1);
                    Int16 _i = (Int16)(i + 1);
                    // Example: SS52 is index 5, group 2, and lands at ssTable[2][5].
                    if(Ini.IniFileKeyExists(filePath, Section, string.Format("SS{0}{1}", _j, _i)))
                    {
                        if(!ssTable.ContainsKey(_i)) { ssTable[_i] = new Dictionary<short, RelayItem>(); }
                        RelayItem relayItem21 = new RelayItem();
                        relayItem21.LoadIniFile(filePath, Section, string.Format("SS{0}{1}", _j, _i));
                        relayItem21.AutoDelete = false;
                        ssTable[_i][_j] = relayItem21;
                    }
                }
            }
            SetSSsp(ssTable);

            // PP keys follow no fixed numbering, so they are found by scanning the file text
            // instead of probing key names.
            List<RelayItem> list2 = new List<RelayItem>();
            // Encoding.Default is used unless the file starts with a byte-order mark, which the
            // third argument lets the reader detect.
            using(StreamReader sr = new StreamReader(filePath, Encoding.Default, true))
            {
                Boolean b = false;
                while(!sr.EndOfStream)
                {
                    string text = sr.ReadLine();
                    // b marks whether the current line lies inside the [RELAY] section. The header
                    // test ignores case, so [relay] counts as well.
                    if(text.StartsWith("[RELAY]", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = true;
                    }
                    else if(text.StartsWith("[", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Any other section header ends the section, and lines before the first
                        // header are never inside it.
                        b = false;
                    }
                    else if(b && text.StartsWith("PP", StringComparison.CurrentCultureIgnoreCase) && text.IndexOf('=') != -1)
                    {
                        // Each line in the section that starts with PP at its first character and
                        // contains '=' yields one item, in file order.
                        RelayItem item = new RelayItem();
                        // The key is everything before the first '='. It is not trimmed, unlike in
                        // the EN, EP, MA and AA scans below.
                        item.LoadIniFile(filePath, Section, text.Substring(0, text.IndexOf('=')));
                        item.AutoDelete = false;
                        list2.Add(item);
                    }
                }
            }
            // Items reach SetPPn in the order they appear in the file. With no PP lines, an empty
            // array is passed.
            SetPPn(list2.ToArray());

            // CL keys use the MC layout: CL{k}{j}{i} goes to clTable[i][j][k]. Example: CL213
            // lands at clTable[3][1][2].
            Dictionary<Int16, Dictionary<Int16, Dictionary<Int16, RelayItem>>> clTable = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    for(Int16 k = 0; k < 9; ++k)
                    {
                        Int16 _k = (Int16)(k + 1);
                        Int16 _j = (Int16)(j + 1);
                        Int16 _i = (Int16)(i + 1);
                        if(Ini.IniFileKeyExists(filePath, Section, string.Format("CL{0}{1}{2}", _k, _j, _i)))
                        {
                            if(!clTable.ContainsKey(_i)) { clTable[_i] = new Dictionary<short, Dictionary<short, RelayItem>>(); }
                            if(!clTable[_i].ContainsKey(_j)) { clTable[_i][_j] = new Dictionary<short, RelayItem>(); }
                            RelayItem item = new RelayItem();
                            item.LoadIniFile(filePath, Section, string.Format("CL{0}{1}{2}", _k, _j, _i));
                            item.AutoDelete = false;
                            clTable[_i][_j][_k] = item;
                        }
                    }
                }
            }
            SetCLcsp(clTable);

            // PM keys, like the TC, TM, TN, AN and TT keys below, are read as PM1 to PM9 into a
            // flat table keyed by the digit.
            Dictionary<Int16, RelayItem> pmTable = new Dictionary<short, RelayItem>();
            for(Int16 i = 0; i < 9; ++i)
            {
                Int16 j = (Int16)(i + 1);
                if(Ini.IniFileKeyExists(filePath, Section, string.Format("PM{0}", j)))
                {
                    RelayItem item = new RelayItem();
                    item.LoadIniFile(filePath, Section, string.Format("PM{0}", j));
                    item.AutoDelete = false;
                    pmTable[j] = item;
                }
            }
            SetPMp(pmTable);

            // SOM is assigned to its slot only when the key exists.
            if(Ini.IniFileKeyExists(filePath, Section, "SOM"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "SOM");
                SomItem = item;
            }

            // Example: with only TC2 and TC7 present, tcTable has the keys 2 and 7 and nothing
            // else.
            Dictionary<Int16, RelayItem> tcTable = new Dictionary<short, RelayItem>();
            for(Int16 i = 0; i < 9; ++i)
            {
                Int16 j = (Int16)(i + 1);
                if(Ini.IniFileKeyExists(filePath, Section, string.Format("TC{0}", j)))
                {
                    RelayItem item = new RelayItem();
                    item.LoadIniFile(filePath, Section, string.Format("TC{0}", j));
                    item.AutoDelete = false;
                    tcTable[j] = item;
                }
            }
            SetTCp(tcTable);

            Dictionary<Int16, RelayItem> tmTable = new Dictionary<short, RelayItem>();
            for(Int16 i = 0; i < 9; ++i)
            {
                Int16 j = (Int16)(i + 1);
                if(Ini.IniFileKeyExists(filePath, Section, string.Format("TM{0}", j)))
                {
                    RelayItem item = new RelayItem();
                    item.LoadIniFile(filePath, Section, string.Format("TM{0}", j));
                    item.AutoDelete = false;
                    tmTable[j] = item;
                }
            }
            SetTMp(tmTable);

            Dictionary<Int16, RelayItem> tnTable = new Dictionary<short, RelayItem>();
            for(Int16 i = 0; i < 9; ++i)
            {
                Int16 j = (Int16)(i + 1);
                if(Ini.IniFileKeyExists(filePath, Section, string.Format("TN{0}", j)))
                {
                    RelayItem item = new RelayItem();
                    item.LoadIniFile(filePath, Section, string.Format("TN{0}", j));
                    item.AutoDelete = false;
                    tnTable[j] = item;
                }
            }
            SetTNp(tnTable);

            if(Ini.IniFileKeyExists(filePath, Section, "TRN"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "TRN");
                TrnItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "TNE"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "TNE");
                TneItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "TCS"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "TCS");
                TcsItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "TCF"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "TCF");
                TcfItem = item;
            }

            // These six slots are loaded in place, in this order, into the constructor's wrappers
            // without key checks.
            MdmItem.LoadIniFile(filePath, Section, "MDM");
            MdaItem.LoadIniFile(filePath, Section, "MDA");
            MdsItem.LoadIniFile(filePath, Section, "MDS");
            MdfItem.LoadIniFile(filePath, Section, "MDF");
            PrtItem.LoadIniFile(filePath, Section, "PRT");
            SmpItem.LoadIniFile(filePath, Section, "SMP");

            if(Ini.IniFileKeyExists(filePath, Section, "MST"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "MST");
                MstItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "MMS"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "MMS");
                MmsItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "AST"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "AST");
                AstItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "SCT"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "SCT");
                SctItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "RF1"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "RF1");
                Rf1Item = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "RFC"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "RFC");
                RfcItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "RF2"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "RF2");
                Rf2Item = item;
            }

            // Example: AN4 alone gives anTable with the single key 4, and SetANp still runs when
            // no AN key exists.
            Dictionary<Int16, RelayItem> anTable = new Dictionary<short, RelayItem>();
            for(Int16 i = 0; i < 9; ++i)
            {
                Int16 j = (Int16)(i + 1);
                if(Ini.IniFileKeyExists(filePath, Section, string.Format("AN{0}", j)))
                {
                    RelayItem item = new RelayItem();
                    item.LoadIniFile(filePath, Section, string.Format("AN{0}", j));
                    item.AutoDelete = false;
                    anTable[j] = item;
                }
            }
            SetANp(anTable);

            if(Ini.IniFileKeyExists(filePath, Section, "ARN"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "ARN");
                ArnItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "ANE"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "ANE");
                AneItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "ACS"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "ACS");
                AcsItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "ACF"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "ACF");
                AcfItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "WRK"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "WRK");
                WrkItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "POU"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "POU");
                PouItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "POE"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "POE");
                PoeItem = item;
            }

            // STL is the last slot loaded in place.
            StlItem.LoadIniFile(filePath, Section, "STL");

            if(Ini.IniFileKeyExists(filePath, Section, "MEE"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "MEE");
                MeeItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "MES"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "MES");
                MesItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "UES"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "UES");
                UesItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "UEF"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "UEF");
                UefItem = item;
            }

            // AD and AP keys use the three-level layout: AD{k}{j}{i} goes to adTable[i][j][k],
            // with k and i in 1..9 and j in 1..8.
            Dictionary<Int16, Dictionary<Int16, Dictionary<Int16, RelayItem>>> adTable = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    for(Int16 k = 0; k < 9; ++k)
                    {
                        Int16 _k = (Int16)(k + 1);
                        Int16 _j = (Int16)(j + 1);
                        Int16 _i = (Int16)(i + 1);
                        // Example: AD981 is k = 9, j = 8, i = 1, and is stored at
                        // adTable[1][8][9].
                        if(Ini.IniFileKeyExists(filePath, Section, string.Format("AD{0}{1}{2}", _k, _j, _i)))
                        {
                            if(!adTable.ContainsKey(_i)) { adTable[_i] = new Dictionary<short, Dictionary<short, RelayItem>>(); }
                            if(!adTable[_i].ContainsKey(_j)) { adTable[_i][_j] = new Dictionary<short, RelayItem>(); }
                            RelayItem item = new RelayItem();
                            item.LoadIniFile(filePath, Section, string.Format("AD{0}{1}{2}", _k, _j, _i));
                            item.AutoDelete = false;
                            adTable[_i][_j][_k] = item;
                        }
                    }
                }
            }
            SetADasp(adTable);

            Dictionary<Int16, Dictionary<Int16, Dictionary<Int16, RelayItem>>> apTable = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    for(Int16 k = 0; k < 9; ++k)
                    {
                        Int16 _k = (Int16)(k + 1);
                        Int16 _j = (Int16)(j + 1);
                        Int16 _i = (Int16)(i + 1);
                        // Example: AP111 lands at apTable[1][1][1], and AP312 at apTable[2][1][3].
                        if(Ini.IniFileKeyExists(filePath, Section, string.Format("AP{0}{1}{2}", _k, _j, _i)))
                        {
                            if(!apTable.ContainsKey(_i)) { apTable[_i] = new Dictionary<short, Dictionary<short, RelayItem>>(); }
                            if(!apTable[_i].ContainsKey(_j)) { apTable[_i][_j] = new Dictionary<short, RelayItem>(); }
                            RelayItem item = new RelayItem();
                            item.LoadIniFile(filePath, Section, string.Format("AP{0}{1}{2}", _k, _j, _i));
                            item.AutoDelete = false;
                            apTable[_i][_j][_k] = item;
                        }
                    }
                }
            }
            SetAPasp(apTable);

            Dictionary<Int16, Dictionary<Int16, RelayItem>> agTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            for(Int16 i = 0; i < 9; ++i)
            {
                for(Int16 j = 0; j < 8; ++j)
                {
                    Int16 _j = (Int16)(j + 1);
                    Int16 _i = (Int16)(i + 1);
                    // Example: AG45 is index 4, group 5, and lands at agTable[5][4].
                    if(Ini.IniFileKeyExists(filePath, Section, string.Format("AG{0}{1}", _j, _i)))
                    {
                        if(!agTable.ContainsKey(_i)) { agTable[_i] = new Dictionary<short, RelayItem>(); }
                        RelayItem item = new RelayItem();
                        item.LoadIniFile(filePath, Section, string.Format("AG{0}{1}", _j, _i));
                        item.AutoDelete = false;
                        agTable[_i][_j] = item;
                    }
                }
            }
            SetAGsp(agTable);

            if(Ini.IniFileKeyExists(filePath, Section, "AGS"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "AGS");
                AgsItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "AGF"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "AGF");
                AgfItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "ECM"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "ECM");
                EcmItem = item;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "SPE"))
            {
                RelayItem item = new RelayItem();
                item.LoadIniFile(filePath, Section, "SPE");
                SpeItem = item;
            }

            // An EN key is "EN" followed by only digits, at least three of them. The first digit
            // is w, the last digit is y, and everything in between is x. For example, "EN1234"
            // gives w = 1, x = 23, y = 4, and is stored at enTable[4][23][1].
            Dictionary<Int16, Dictionary<Int16, Dictionary<Int16, RelayItem>>> enTable = new Dictionary<short, Dictionary<short, Dictionary<short, RelayItem>>>();
            // EN keys can have any number of middle digits, so the section is rescanned from the
            // file text. This is the second of five such passes, each opening its own reader.
            using(StreamReader sr = new StreamReader(filePath, Encoding.Default, true))
            {
                Boolean b = false;
                while(!sr.EndOfStream)
                {
                    string text = sr.ReadLine();
                    if(text.StartsWith("[RELAY]", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = true;
                    }
                    else if(text.StartsWith("[", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = false;
                    }
                    else
                    {
                        // Lines outside the section, and lines without '=', are skipped.
                        if(!b || text.IndexOf('=') == -1) { continue; }
                        // Unlike in the PP scan, the key is trimmed, so spaces around the name do
                        // not matter here.
                        string text2 = text.Substring(0, text.IndexOf('=')).Trim();
                        // The prefix test ignores case, and every character after the first two
                        // must be a digit, so names such as ENX12 or EN1A2 are skipped. The name
                        // keeps its original case when passed to LoadIniFile.
                        if(5 <= text2.Length && text2.StartsWith("EN", StringComparison.CurrentCultureIgnoreCase) && Array.TrueForAll<Char>(text2.ToCharArray(2, text2.Length - 2), Char.IsDigit))
                        {
                            Int16 w = Int16.Parse(text2.Substring(2, 1));
                            // The middle digits may have leading zeros: EN1007 gives x = 0. A
                            // middle part above 32767 makes Int16.Parse throw an
                            // OverflowException, which ends LoadIniFile after the earlier
                            // assignments have already been made.
                            Int16 x = Int16.Parse(text2.Substring(3, text2.Length - 4));
                            Int16 y = Int16.Parse(text2.Substring(text2.Length - 1, 1));
                            if(!enTable.ContainsKey(y)) { enTable[y] = new Dictionary<short, Dictionary<short, RelayItem>>(); }
                            if(!enTable[y].ContainsKey(x)) { enTable[y][x] = new Dictionary<short, RelayItem>(); }
                            RelayItem item = new RelayItem();
                            item.LoadIniFile(filePath, Section, text2);
                            item.AutoDelete = false;
                            // A key seen twice in the section overwrites the first table entry,
                            // and the earlier item is then held by no table.
                            enTable[y][x][w] = item;
                        }
                    }
                }
            }
            SetENnap(enTable);

            // EP, MA and AA keys share one form. After the two letters come at least two digits.
            // The last digit is the group, and the rest is the index. For example, "EP123" gives w
            // = 12 and x = 3, and is stored at epTable[3][12].
            Dictionary<Int16, Dictionary<Int16, RelayItem>> epTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            // This third pass over the file gathers the EP keys.
            using(StreamReader sr = new StreamReader(filePath, Encoding.Default, true))
            {
                Boolean b = false;
                while(!sr.EndOfStream)
                {
                    string text = sr.ReadLine();
                    if(text.StartsWith("[RELAY]", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = true;
                    }
                    else if(text.StartsWith("[", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = false;
                    }
                    else
                    {
                        if(!b || text.IndexOf('=') == -1) { continue; }
                        string text2 = text.Substring(0, text.IndexOf('=')).Trim();
                        // A length of at least 4 with a two-letter prefix means at least two
                        // digits, so EP12 is the shortest accepted name.
                        if(4 <= text2.Length && text2.StartsWith("EP", StringComparison.CurrentCultureIgnoreCase) && Array.TrueForAll<Char>(text2.ToCharArray(2, text2.Length - 2), Char.IsDigit))
                        {
                            // Example: EP12 gives w = 1 and x = 2, and EP1002 gives w = 100 and x
                            // = 2. A value of w above 32767 throws an OverflowException.
                            Int16 w = Int16.Parse(text2.Substring(2, text2.Length - 3));
                            Int16 x = Int16.Parse(text2.Substring(text2.Length - 1, 1));
                            if(!epTable.ContainsKey(x)) { epTable[x] = new Dictionary<short, RelayItem>(); }
                            RelayItem item = new RelayItem();
                            item.LoadIniFile(filePath, Section, text2);
                            item.AutoDelete = false;
                            // Stored as epTable[group][index]. A repeated name overwrites the
                            // earlier entry.
                            epTable[x][w] = item;
                        }
                    }
                }
            }
            SetEPap(epTable);

            if(Ini.IniFileKeyExists(filePath, Section, "PCC"))
            {
                RelayItem relayItem22 = new RelayItem();
                relayItem22.LoadIniFile(filePath, Section, "PCC");
                PccItem = relayItem22;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "PWC"))
            {
                RelayItem relayItem23 = new RelayItem();
                relayItem23.LoadIniFile(filePath, Section, "PWC");
                PwcItem = relayItem23;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "POM"))
            {
                RelayItem relayItem24 = new RelayItem();
                relayItem24.LoadIniFile(filePath, Section, "POM");
                PomItem = relayItem24;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "RCM"))
            {
                RelayItem relayItem25 = new RelayItem();
                relayItem25.LoadIniFile(filePath, Section, "RCM");
                RcmItem = relayItem25;
            }

            // TT1 to TT9 go into a flat table keyed by the digit, as the PM and TC tables do.
            Dictionary<Int16, RelayItem> ttTable = new Dictionary<short, RelayItem>();
            for(Int16 i = 0; i < 9; ++i)
            {
                Int16 j = (Int16)(i + 1);
                if(Ini.IniFileKeyExists(filePath, Section, string.Format("TT{0}", j)))
                {
                    RelayItem relayItem26 = new RelayItem();
                    relayItem26.LoadIniFile(filePath, Section, string.Format("TT{0}", j));
                    relayItem26.AutoDelete = false;
                    ttTable[j] = relayItem26;
                }
            }
            SetTTp(ttTable);

            // The fourth pass applies the EP rules to MA keys. Example: MA31 lands at
            // maTable[1][3].
            Dictionary<Int16, Dictionary<Int16, RelayItem>> maTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            using(StreamReader sr = new StreamReader(filePath, Encoding.Default, true))
            {
                Boolean b = false;
                while(!sr.EndOfStream)
                {
                    string text = sr.ReadLine();
                    if(text.StartsWith("[RELAY]", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = true;
                    }
                    else if(text.StartsWith("[", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = false;
                    }
                    else
                    {
                        if(!b || text.IndexOf('=') == -1) { continue; }
                        string text2 = text.Substring(0, text.IndexOf('=')).Trim();
                        if(4 <= text2.Length && text2.StartsWith("MA", StringComparison.CurrentCultureIgnoreCase) && Array.TrueForAll<Char>(text2.ToCharArray(2, text2.Length - 2), Char.IsDigit))
                        {
                            Int16 w = Int16.Parse(text2.Substring(2, text2.Length - 3));
                            Int16 x = Int16.Parse(text2.Substring(text2.Length - 1, 1));
                            if(!maTable.ContainsKey(x)) { maTable[x] = new Dictionary<short, RelayItem>(); }
                            RelayItem item = new RelayItem();
                            item.LoadIniFile(filePath, Section, text2);
                            item.AutoDelete = false;
                            maTable[x][w] = item;
                        }
                    }
                }
            }
            SetMAap(maTable);

            if(Ini.IniFileKeyExists(filePath, Section, "MAS"))
            {
                RelayItem relayItem27 = new RelayItem();
                relayItem27.LoadIniFile(filePath, Section, "MAS");
                MasItem = relayItem27;
            }

            if(Ini.IniFileKeyExists(filePath, Section, "MAF"))
            {
                RelayItem relayItem28 = new RelayItem();
                relayItem28.LoadIniFile(filePath, Section, "MAF");
                MafItem = relayItem28;
            }

            // The fifth and last pass. Example: AA205 gives index 20 and group 5, stored at
            // aaTable[5][20].
            Dictionary<Int16, Dictionary<Int16, RelayItem>> aaTable = new Dictionary<short, Dictionary<short, RelayItem>>();
            using(StreamReader sr = new StreamReader(filePath, Encoding.Default, true))
            {
                Boolean b = false;
                while(!sr.EndOfStream)
                {
                    string text = sr.ReadLine();
                    if(text.StartsWith("[RELAY]", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = true;
                    }
                    else if(text.StartsWith("[", StringComparison.CurrentCultureIgnoreCase))
                    {
                        b = false;
                    }
                    else
                    {
                        if(!b || text.IndexOf('=') == -1) { continue; }
                        string text2 = text.Substring(0, text.IndexOf('=')).Trim();
                        if(4 <= text2.Length && text2.StartsWith("AA", StringComparison.CurrentCultureIgnoreCase) && Array.TrueForAll<Char>(text2.ToCharArray(2, text2.Length - 2), Char.IsDigit))
                        {
                            Int16 w = Int16.Parse(text2.Substring(2, text2.Length - 3));
                            Int16 x = Int16.Parse(text2.Substring(text2.Length - 1, 1));
                            if(!aaTable.ContainsKey(x)) { aaTable[x] = new Dictionary<short, RelayItem>(); }
                            RelayItem item = new RelayItem();
                            item.LoadIniFile(filePath, Section, text2);
                            item.AutoDelete = false;
                            aaTable[x][w] = item;
                        }
                    }
                }
            }
            SetAAap(aaTable);

            if(Ini.IniFileKeyExists(filePath, Section, "SWE"))
            {
                RelayItem relayItem29 = new RelayItem();
                relayItem29.LoadIniFile(filePath, Section, "SWE");
                SweItem = relayItem29;
            }

            // Runs once every slot and table above has been set, so it sees the final state of
            // this load.
            CheckSameAddress(filePath);
        }


        /// <summary>
        /// リソースを解放します。
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            // Only the managed wrappers are released, and only on the call from Dispose(). A call
            // with false does nothing in this class.
            if(disposing)
            {
                Cleanup();
            }
        }

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed after the wrappers have been disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
