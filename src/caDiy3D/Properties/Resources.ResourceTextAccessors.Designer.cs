using System;
using App.Strings;

namespace caDiy3D.Properties {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class Resources {
        
        internal partial class Ѓ {
            internal static String ResourceText001() {
                return ResourceManager.GetString(StringTable.fmm(), resourceCulture);
            }
            internal static String ResourceText002() {
                return ResourceManager.GetString(StringTable.fml(), resourceCulture);
            }
            internal static String ResourceText003() {
                return ResourceManager.GetString(StringTable.fmk(), resourceCulture);
            }
            internal static String ResourceText004() {
                return ResourceManager.GetString(StringTable.fmj(), resourceCulture);
            }
            internal static String ResourceText005() {
                return ResourceManager.GetString(StringTable.fmi(), resourceCulture);
            }
            internal static String ResourceText006() {
                return ResourceManager.GetString(StringTable.fmh(), resourceCulture);
            }
            internal static String ResourceText007() {
                return ResourceManager.GetString(StringTable.fmg(), resourceCulture);
            }
            internal static String ResourceText008() {
                return ResourceManager.GetString(StringTable.fmf(), resourceCulture);
            }
            internal static String ResourceText009() {
                return ResourceManager.GetString(StringTable.fme(), resourceCulture);
            }
            internal static String ResourceText010() {
                return ResourceManager.GetString(StringTable.fmd(), resourceCulture);
            }
            internal static String ResourceText011() {
                return ResourceManager.GetString(StringTable.fmc(), resourceCulture);
            }
            internal static String ResourceText012() {
                return ResourceManager.GetString(StringTable.fmb(), resourceCulture);
            }
            internal static String ResourceText013() {
                return ResourceManager.GetString(StringTable.fma(), resourceCulture);
            }
            internal static String ResourceText014() {
                return ResourceManager.GetString(StringTable.flz(), resourceCulture);
            }
            internal static String ResourceText015() {
                return ResourceManager.GetString(StringTable.fly(), resourceCulture);
            }
            internal static String ResourceText016() {
                return ResourceManager.GetString(StringTable.flx(), resourceCulture);
            }
            internal static String ResourceText017() {
                return ResourceManager.GetString(StringTable.flw(), resourceCulture);
            }
            internal static String ResourceText018() {
                return ResourceManager.GetString(StringTable.flv(), resourceCulture);
            }
            internal static String ResourceText019() {
                return ResourceManager.GetString(StringTable.flu(), resourceCulture);
            }
            internal static String ResourceText020() {
                return ResourceManager.GetString(StringTable.flt(), resourceCulture);
            }
            internal static String ResourceText021() {
                return ResourceManager.GetString(StringTable.fls(), resourceCulture);
            }
            internal static String ResourceText022() {
                return ResourceManager.GetString(StringTable.flr(), resourceCulture);
            }
            internal static String ResourceText023() {
                return ResourceManager.GetString(StringTable.flq(), resourceCulture);
            }
            internal static String ResourceText024() {
                return ResourceManager.GetString(StringTable.flp(), resourceCulture);
            }
            internal static String ResourceText025() {
                return ResourceManager.GetString(StringTable.flo(), resourceCulture);
            }
            internal static String ResourceText026() {
                return ResourceManager.GetString(StringTable.fln(), resourceCulture);
            }
            internal static String ResourceText027() {
                return ResourceManager.GetString(StringTable.flm(), resourceCulture);
            }
            internal static String ResourceText028() {
                return ResourceManager.GetString(StringTable.fll(), resourceCulture);
            }
            internal static String ResourceText029() {
                return ResourceManager.GetString(StringTable.flk(), resourceCulture);
            }
            internal static String ResourceText030() {
                return ResourceManager.GetString(StringTable.flj(), resourceCulture);
            }
            internal static String ResourceText031() {
                return ResourceManager.GetString(StringTable.fli(), resourceCulture);
            }
            internal static String ResourceText032() {
                return ResourceManager.GetString(StringTable.flh(), resourceCulture);
            }
            internal static String ResourceText033() {
                return ResourceManager.GetString(StringTable.flg(), resourceCulture);
            }
            internal static String ResourceText034() {
                return ResourceManager.GetString(StringTable.flf(), resourceCulture);
            }
            internal static String ResourceText035() {
                return ResourceManager.GetString(StringTable.fle(), resourceCulture);
            }
            internal static String ResourceText036() {
                return ResourceManager.GetString(StringTable.fld(), resourceCulture);
            }
            internal static String ResourceText037() {
                return ResourceManager.GetString(StringTable.flc(), resourceCulture);
            }
            internal static String ResourceText038() {
                return ResourceManager.GetString(StringTable.flb(), resourceCulture);
            }
            internal static String ResourceText039() {
                return ResourceManager.GetString(StringTable.fla(), resourceCulture);
            }
            internal static String ResourceText040() {
                return ResourceManager.GetString(StringTable.fkz(), resourceCulture);
            }
            internal static String ResourceText041() {
                return ResourceManager.GetString(StringTable.fky(), resourceCulture);
            }
            internal static String ResourceText042() {
                return ResourceManager.GetString(StringTable.fkx(), resourceCulture);
            }
            internal static String ResourceText043() {
                return ResourceManager.GetString(StringTable.fkw(), resourceCulture);
            }
            internal static String ResourceText044() {
                return ResourceManager.GetString(StringTable.fkv(), resourceCulture);
            }
            internal static String ResourceText045() {
                return ResourceManager.GetString(StringTable.fku(), resourceCulture);
            }
            internal static String ResourceText046() {
                return ResourceManager.GetString(StringTable.fkt(), resourceCulture);
            }
            internal static String ResourceText047() {
                return ResourceManager.GetString(StringTable.fks(), resourceCulture);
            }
            internal static String ResourceText048() {
                return ResourceManager.GetString(StringTable.fkr(), resourceCulture);
            }
            internal static String ResourceText049() {
                return ResourceManager.GetString(StringTable.fkq(), resourceCulture);
            }
            internal static String ResourceText050() {
                return ResourceManager.GetString(StringTable.fkp(), resourceCulture);
            }
            internal static String ResourceText051() {
                return ResourceManager.GetString(StringTable.fko(), resourceCulture);
            }
            internal static String ResourceText052() {
                return ResourceManager.GetString(StringTable.fkn(), resourceCulture);
            }
            internal static String ResourceText053() {
                return ResourceManager.GetString(StringTable.fkm(), resourceCulture);
            }
            internal static String ResourceText054() {
                return ResourceManager.GetString(StringTable.fkl(), resourceCulture);
            }
            internal static String ResourceText055() {
                return ResourceManager.GetString(StringTable.fkk(), resourceCulture);
            }
            internal static String ResourceText056() {
                return ResourceManager.GetString(StringTable.fkj(), resourceCulture);
            }
            internal static String ResourceText057() {
                return ResourceManager.GetString(StringTable.fki(), resourceCulture);
            }
            internal static String ResourceText058() {
                return ResourceManager.GetString(StringTable.fkh(), resourceCulture);
            }
            internal static String ResourceText059() {
                return ResourceManager.GetString(StringTable.fkg(), resourceCulture);
            }
            internal static String ResourceText060() {
                return ResourceManager.GetString(StringTable.fkf(), resourceCulture);
            }
            internal static String ResourceText061() {
                return ResourceManager.GetString(StringTable.fke(), resourceCulture);
            }
            internal static String ResourceText062() {
                return ResourceManager.GetString(StringTable.fkd(), resourceCulture);
            }
            internal static String ResourceText063() {
                return ResourceManager.GetString(StringTable.fkc(), resourceCulture);
            }
            internal static String ResourceText064() {
                return ResourceManager.GetString(StringTable.fkb(), resourceCulture);
            }
            internal static String ResourceText065() {
                return ResourceManager.GetString(StringTable.fka(), resourceCulture);
            }
            internal static String ResourceText066() {
                return ResourceManager.GetString(StringTable.fjz(), resourceCulture);
            }
            internal static String ResourceText067() {
                return ResourceManager.GetString(StringTable.fjy(), resourceCulture);
            }
            internal static String ResourceText068() {
                return ResourceManager.GetString(StringTable.fjx(), resourceCulture);
            }
            internal static String ResourceText069() {
                return ResourceManager.GetString(StringTable.fjw(), resourceCulture);
            }
            internal static String ResourceText070() {
                return ResourceManager.GetString(StringTable.fjv(), resourceCulture);
            }
            internal static String ResourceText071() {
                return ResourceManager.GetString(StringTable.fju(), resourceCulture);
            }
            internal static String ResourceText072() {
                return ResourceManager.GetString(StringTable.fjt(), resourceCulture);
            }
            internal static String ResourceText073() {
                return ResourceManager.GetString(StringTable.fjs(), resourceCulture);
            }
            internal static String ResourceText074() {
                return ResourceManager.GetString(StringTable.fjr(), resourceCulture);
            }
            internal static String ResourceText075() {
                return ResourceManager.GetString(StringTable.fjq(), resourceCulture);
            }
            internal static String ResourceText076() {
                return ResourceManager.GetString(StringTable.fjp(), resourceCulture);
            }
            internal static String ResourceText077() {
                return ResourceManager.GetString(StringTable.fjo(), resourceCulture);
            }
            internal static String ResourceText078() {
                return ResourceManager.GetString(StringTable.fjn(), resourceCulture);
            }
            internal static String ResourceText079() {
                return ResourceManager.GetString(StringTable.fjm(), resourceCulture);
            }
            internal static String ResourceText080() {
                return ResourceManager.GetString(StringTable.fjl(), resourceCulture);
            }
            internal static String ResourceText081() {
                return ResourceManager.GetString(StringTable.fjk(), resourceCulture);
            }
            internal static String ResourceText082() {
                return ResourceManager.GetString(StringTable.fjj(), resourceCulture);
            }
            internal static String ResourceText083() {
                return ResourceManager.GetString(StringTable.fji(), resourceCulture);
            }
            internal static String ResourceText084() {
                return ResourceManager.GetString(StringTable.fjh(), resourceCulture);
            }
            internal static String ResourceText085() {
                return ResourceManager.GetString(StringTable.fjg(), resourceCulture);
            }
            internal static String ResourceText086() {
                return ResourceManager.GetString(StringTable.fjf(), resourceCulture);
            }
            internal static String ResourceText087() {
                return ResourceManager.GetString(StringTable.fje(), resourceCulture);
            }
            internal static String ResourceText088() {
                return ResourceManager.GetString(StringTable.fjd(), resourceCulture);
            }
            internal static String ResourceText089() {
                return ResourceManager.GetString(StringTable.fjc(), resourceCulture);
            }
            internal static String ResourceText090() {
                return ResourceManager.GetString(StringTable.fjb(), resourceCulture);
            }
            internal static String ResourceText091() {
                return ResourceManager.GetString(StringTable.fja(), resourceCulture);
            }
            internal static String ResourceText092() {
                return ResourceManager.GetString(StringTable.fiz(), resourceCulture);
            }
            internal static String ResourceText093() {
                return ResourceManager.GetString(StringTable.fiy(), resourceCulture);
            }
            internal static String ResourceText094() {
                return ResourceManager.GetString(StringTable.fix(), resourceCulture);
            }
            internal static String ResourceText095() {
                return ResourceManager.GetString(StringTable.fiw(), resourceCulture);
            }
            internal static String ResourceText096() {
                return ResourceManager.GetString(StringTable.fiv(), resourceCulture);
            }
            internal static String ResourceText097() {
                return ResourceManager.GetString(StringTable.fiu(), resourceCulture);
            }
            internal static String ResourceText098() {
                return ResourceManager.GetString(StringTable.fit(), resourceCulture);
            }
            internal static String ResourceText099() {
                return ResourceManager.GetString(StringTable.fis(), resourceCulture);
            }
            internal static String ResourceText100() {
                return ResourceManager.GetString(StringTable.fir(), resourceCulture);
            }
            internal static String ResourceText101() {
                return ResourceManager.GetString(StringTable.fiq(), resourceCulture);
            }
            internal static String ResourceText102() {
                return ResourceManager.GetString(StringTable.fip(), resourceCulture);
            }
            internal static String ResourceText103() {
                return ResourceManager.GetString(StringTable.fio(), resourceCulture);
            }
            internal static String ResourceText104() {
                return ResourceManager.GetString(StringTable.fin(), resourceCulture);
            }
            internal static String ResourceText105() {
                return ResourceManager.GetString(StringTable.fim(), resourceCulture);
            }
            internal static String ResourceText106() {
                return ResourceManager.GetString(StringTable.fil(), resourceCulture);
            }
            internal static String ResourceText107() {
                return ResourceManager.GetString(StringTable.fik(), resourceCulture);
            }
            internal static String ResourceText108() {
                return ResourceManager.GetString(StringTable.fij(), resourceCulture);
            }
            internal static String ResourceText109() {
                return ResourceManager.GetString(StringTable.fii(), resourceCulture);
            }
            internal static String ResourceText110() {
                return ResourceManager.GetString(StringTable.fih(), resourceCulture);
            }
            internal static String ResourceText111() {
                return ResourceManager.GetString(StringTable.fig(), resourceCulture);
            }
            internal static String ResourceText112() {
                return ResourceManager.GetString(StringTable.fif(), resourceCulture);
            }
            internal static String ResourceText113() {
                return ResourceManager.GetString(StringTable.fie(), resourceCulture);
            }
            internal static String ResourceText114() {
                return ResourceManager.GetString(StringTable.fid(), resourceCulture);
            }
            internal static String ResourceText115() {
                return ResourceManager.GetString(StringTable.fic(), resourceCulture);
            }
            internal static String ResourceText116() {
                return ResourceManager.GetString(StringTable.fib(), resourceCulture);
            }
            internal static String ResourceText117() {
                return ResourceManager.GetString(StringTable.fia(), resourceCulture);
            }
            internal static String ResourceText118() {
                return ResourceManager.GetString(StringTable.fhz(), resourceCulture);
            }
            internal static String ResourceText119() {
                return ResourceManager.GetString(StringTable.fhy(), resourceCulture);
            }
            internal static String ResourceText120() {
                return ResourceManager.GetString(StringTable.fhx(), resourceCulture);
            }
            internal static String ResourceText121() {
                return ResourceManager.GetString(StringTable.fhw(), resourceCulture);
            }
            internal static String ResourceText122() {
                return ResourceManager.GetString(StringTable.fhv(), resourceCulture);
            }
            internal static String ResourceText123() {
                return ResourceManager.GetString(StringTable.fhu(), resourceCulture);
            }
            internal static String ResourceText124() {
                return ResourceManager.GetString(StringTable.fht(), resourceCulture);
            }
            internal static String ResourceText125() {
                return ResourceManager.GetString(StringTable.fhs(), resourceCulture);
            }
            internal static String ResourceText126() {
                return ResourceManager.GetString(StringTable.fhr(), resourceCulture);
            }
            internal static String ResourceText127() {
                return ResourceManager.GetString(StringTable.fhq(), resourceCulture);
            }
            internal static String ResourceText128() {
                return ResourceManager.GetString(StringTable.fhp(), resourceCulture);
            }
            internal static String ResourceText129() {
                return ResourceManager.GetString(StringTable.fho(), resourceCulture);
            }
            internal static String ResourceText130() {
                return ResourceManager.GetString(StringTable.fhn(), resourceCulture);
            }
            internal static String ResourceText131() {
                return ResourceManager.GetString(StringTable.fhm(), resourceCulture);
            }
            internal static String ResourceText132() {
                return ResourceManager.GetString(StringTable.fhl(), resourceCulture);
            }
            internal static String ResourceText133() {
                return ResourceManager.GetString(StringTable.fhk(), resourceCulture);
            }
            internal static String ResourceText134() {
                return ResourceManager.GetString(StringTable.fhj(), resourceCulture);
            }
            internal static String ResourceText135() {
                return ResourceManager.GetString(StringTable.fhi(), resourceCulture);
            }
            internal static String ResourceText136() {
                return ResourceManager.GetString(StringTable.fhh(), resourceCulture);
            }
            internal static String ResourceText137() {
                return ResourceManager.GetString(StringTable.fhg(), resourceCulture);
            }
            internal static String ResourceText138() {
                return ResourceManager.GetString(StringTable.fhf(), resourceCulture);
            }
            internal static String ResourceText139() {
                return ResourceManager.GetString(StringTable.fhe(), resourceCulture);
            }
            internal static String ResourceText140() {
                return ResourceManager.GetString(StringTable.fhd(), resourceCulture);
            }
            internal static String ResourceText141() {
                return ResourceManager.GetString(StringTable.fhc(), resourceCulture);
            }
            internal static String ResourceText142() {
                return ResourceManager.GetString(StringTable.fhb(), resourceCulture);
            }
            internal static String ResourceText143() {
                return ResourceManager.GetString(StringTable.fha(), resourceCulture);
            }
            internal static String ResourceText144() {
                return ResourceManager.GetString(StringTable.fgz(), resourceCulture);
            }
            internal static String ResourceText145() {
                return ResourceManager.GetString(StringTable.fgy(), resourceCulture);
            }
            internal static String ResourceText146() {
                return ResourceManager.GetString(StringTable.fgx(), resourceCulture);
            }
            internal static String ResourceText147() {
                return ResourceManager.GetString(StringTable.fgw(), resourceCulture);
            }
            internal static String ResourceText148() {
                return ResourceManager.GetString(StringTable.fgv(), resourceCulture);
            }
            internal static String ResourceText149() {
                return ResourceManager.GetString(StringTable.fgu(), resourceCulture);
            }
            internal static String ResourceText150() {
                return ResourceManager.GetString(StringTable.fgt(), resourceCulture);
            }
            internal static String ResourceText151() {
                return ResourceManager.GetString(StringTable.fgs(), resourceCulture);
            }
            internal static String ResourceText152() {
                return ResourceManager.GetString(StringTable.fgr(), resourceCulture);
            }
            internal static String ResourceText153() {
                return ResourceManager.GetString(StringTable.fgq(), resourceCulture);
            }
            internal static String ResourceText154() {
                return ResourceManager.GetString(StringTable.fgp(), resourceCulture);
            }
            internal static String ResourceText155() {
                return ResourceManager.GetString(StringTable.fgo(), resourceCulture);
            }
            internal static String ResourceText156() {
                return ResourceManager.GetString(StringTable.fgn(), resourceCulture);
            }
            internal static String ResourceText157() {
                return ResourceManager.GetString(StringTable.fgm(), resourceCulture);
            }
            internal static String ResourceText158() {
                return ResourceManager.GetString(StringTable.fgl(), resourceCulture);
            }
            internal static String ResourceText159() {
                return ResourceManager.GetString(StringTable.fgk(), resourceCulture);
            }
            internal static String ResourceText160() {
                return ResourceManager.GetString(StringTable.fgj(), resourceCulture);
            }
            internal static String ResourceText161() {
                return ResourceManager.GetString(StringTable.fgi(), resourceCulture);
            }
            internal static String ResourceText162() {
                return ResourceManager.GetString(StringTable.fgh(), resourceCulture);
            }
            internal static String ResourceText163() {
                return ResourceManager.GetString(StringTable.fgg(), resourceCulture);
            }
            internal static String ResourceText164() {
                return ResourceManager.GetString(StringTable.fgf(), resourceCulture);
            }
            internal static String ResourceText165() {
                return ResourceManager.GetString(StringTable.fge(), resourceCulture);
            }
            internal static String ResourceText166() {
                return ResourceManager.GetString(StringTable.fgd(), resourceCulture);
            }
            internal static String ResourceText167() {
                return ResourceManager.GetString(StringTable.fgc(), resourceCulture);
            }
            internal static String ResourceText168() {
                return ResourceManager.GetString(StringTable.fgb(), resourceCulture);
            }
            internal static String ResourceText169() {
                return ResourceManager.GetString(StringTable.fga(), resourceCulture);
            }
            internal static String ResourceText170() {
                return ResourceManager.GetString(StringTable.ffz(), resourceCulture);
            }
            internal static String ResourceText171() {
                return ResourceManager.GetString(StringTable.ffy(), resourceCulture);
            }
            internal static String ResourceText172() {
                return ResourceManager.GetString(StringTable.ffx(), resourceCulture);
            }
            internal static String ResourceText173() {
                return ResourceManager.GetString(StringTable.ffw(), resourceCulture);
            }
            internal static String ResourceText174() {
                return ResourceManager.GetString(StringTable.ffv(), resourceCulture);
            }
            internal static String ResourceText175() {
                return ResourceManager.GetString(StringTable.ffu(), resourceCulture);
            }
            internal static String ResourceText176() {
                return ResourceManager.GetString(StringTable.fft(), resourceCulture);
            }
            internal static String ResourceText177() {
                return ResourceManager.GetString(StringTable.ffs(), resourceCulture);
            }
            internal static String ResourceText178() {
                return ResourceManager.GetString(StringTable.ffr(), resourceCulture);
            }
            internal static String ResourceText179() {
                return ResourceManager.GetString(StringTable.ffq(), resourceCulture);
            }
            internal static String ResourceText180() {
                return ResourceManager.GetString(StringTable.ffp(), resourceCulture);
            }
            internal static String ResourceText181() {
                return ResourceManager.GetString(StringTable.ffo(), resourceCulture);
            }
            internal static String ResourceText182() {
                return ResourceManager.GetString(StringTable.ffn(), resourceCulture);
            }
            internal static String ResourceText183() {
                return ResourceManager.GetString(StringTable.ffm(), resourceCulture);
            }
            internal static String ResourceText184() {
                return ResourceManager.GetString(StringTable.ffl(), resourceCulture);
            }
            internal static String ResourceText185() {
                return ResourceManager.GetString(StringTable.ffk(), resourceCulture);
            }
            internal static String ResourceText186() {
                return ResourceManager.GetString(StringTable.ffj(), resourceCulture);
            }
            internal static String ResourceText187() {
                return ResourceManager.GetString(StringTable.ffi(), resourceCulture);
            }
            internal static String ResourceText188() {
                return ResourceManager.GetString(StringTable.ffh(), resourceCulture);
            }
            internal static String ResourceText189() {
                return ResourceManager.GetString(StringTable.ffg(), resourceCulture);
            }
            internal static String ResourceText190() {
                return ResourceManager.GetString(StringTable.fff(), resourceCulture);
            }
            internal static String ResourceText191() {
                return ResourceManager.GetString(StringTable.ffe(), resourceCulture);
            }
            internal static String ResourceText192() {
                return ResourceManager.GetString(StringTable.ffd(), resourceCulture);
            }
            internal static String ResourceText193() {
                return ResourceManager.GetString(StringTable.ffc(), resourceCulture);
            }
            internal static String ResourceText194() {
                return ResourceManager.GetString(StringTable.ffb(), resourceCulture);
            }
            internal static String ResourceText195() {
                return ResourceManager.GetString(StringTable.ffa(), resourceCulture);
            }
            internal static String ResourceText196() {
                return ResourceManager.GetString(StringTable.fez(), resourceCulture);
            }
            internal static String ResourceText197() {
                return ResourceManager.GetString(StringTable.fey(), resourceCulture);
            }
            internal static String ResourceText198() {
                return ResourceManager.GetString(StringTable.fex(), resourceCulture);
            }
            internal static String ResourceText199() {
                return ResourceManager.GetString(StringTable.few(), resourceCulture);
            }
            internal static String ResourceText200() {
                return ResourceManager.GetString(StringTable.fev(), resourceCulture);
            }
            internal static String ResourceText201() {
                return ResourceManager.GetString(StringTable.feu(), resourceCulture);
            }
            internal static String ResourceText202() {
                return ResourceManager.GetString(StringTable.fet(), resourceCulture);
            }
            internal static String ResourceText203() {
                return ResourceManager.GetString(StringTable.fes(), resourceCulture);
            }
            internal static String ResourceText204() {
                return ResourceManager.GetString(StringTable.fer(), resourceCulture);
            }
            internal static String ResourceText205() {
                return ResourceManager.GetString(StringTable.feq(), resourceCulture);
            }
            internal static String ResourceText206() {
                return ResourceManager.GetString(StringTable.fep(), resourceCulture);
            }
            internal static String ResourceText207() {
                return ResourceManager.GetString(StringTable.feo(), resourceCulture);
            }
            internal static String ResourceText208() {
                return ResourceManager.GetString(StringTable.fen(), resourceCulture);
            }
            internal static String ResourceText209() {
                return ResourceManager.GetString(StringTable.fem(), resourceCulture);
            }
            internal static String ResourceText210() {
                return ResourceManager.GetString(StringTable.fel(), resourceCulture);
            }
            internal static String ResourceText211() {
                return ResourceManager.GetString(StringTable.fek(), resourceCulture);
            }
            internal static String ResourceText212() {
                return ResourceManager.GetString(StringTable.fej(), resourceCulture);
            }
            internal static String ResourceText213() {
                return ResourceManager.GetString(StringTable.fei(), resourceCulture);
            }
            internal static String ResourceText214() {
                return ResourceManager.GetString(StringTable.feh(), resourceCulture);
            }
            internal static String ResourceText215() {
                return ResourceManager.GetString(StringTable.feg(), resourceCulture);
            }
            internal static String ResourceText216() {
                return ResourceManager.GetString(StringTable.fef(), resourceCulture);
            }
            internal static String ResourceText217() {
                return ResourceManager.GetString(StringTable.fee(), resourceCulture);
            }
            internal static String ResourceText218() {
                return ResourceManager.GetString(StringTable.fed(), resourceCulture);
            }
            internal static String ResourceText219() {
                return ResourceManager.GetString(StringTable.fec(), resourceCulture);
            }
            internal static String ResourceText220() {
                return ResourceManager.GetString(StringTable.feb(), resourceCulture);
            }
            internal static String ResourceText221() {
                return ResourceManager.GetString(StringTable.fea(), resourceCulture);
            }
            internal static String ResourceText222() {
                return ResourceManager.GetString(StringTable.fdz(), resourceCulture);
            }
            internal static String ResourceText223() {
                return ResourceManager.GetString(StringTable.fdy(), resourceCulture);
            }
            internal static String ResourceText224() {
                return ResourceManager.GetString(StringTable.fdx(), resourceCulture);
            }
            internal static String ResourceText225() {
                return ResourceManager.GetString(StringTable.fdw(), resourceCulture);
            }
            internal static String ResourceText226() {
                return ResourceManager.GetString(StringTable.fdv(), resourceCulture);
            }
            internal static String ResourceText227() {
                return ResourceManager.GetString(StringTable.fdu(), resourceCulture);
            }
            internal static String ResourceText228() {
                return ResourceManager.GetString(StringTable.fdt(), resourceCulture);
            }
            internal static String ResourceText229() {
                return ResourceManager.GetString(StringTable.fds(), resourceCulture);
            }
            internal static String ResourceText230() {
                return ResourceManager.GetString(StringTable.fdr(), resourceCulture);
            }
            internal static String ResourceText231() {
                return ResourceManager.GetString(StringTable.fdq(), resourceCulture);
            }
            internal static String ResourceText232() {
                return ResourceManager.GetString(StringTable.fdp(), resourceCulture);
            }
            internal static String ResourceText233() {
                return ResourceManager.GetString(StringTable.fdo(), resourceCulture);
            }
            internal static String ResourceText234() {
                return ResourceManager.GetString(StringTable.fdn(), resourceCulture);
            }
            internal static String ResourceText235() {
                return ResourceManager.GetString(StringTable.fdm(), resourceCulture);
            }
            internal static String ResourceText236() {
                return ResourceManager.GetString(StringTable.fdl(), resourceCulture);
            }
            internal static String ResourceText237() {
                return ResourceManager.GetString(StringTable.fdk(), resourceCulture);
            }
            internal static String ResourceText238() {
                return ResourceManager.GetString(StringTable.fdj(), resourceCulture);
            }
            internal static String ResourceText239() {
                return ResourceManager.GetString(StringTable.fdi(), resourceCulture);
            }
            internal static String ResourceText240() {
                return ResourceManager.GetString(StringTable.fdh(), resourceCulture);
            }
            internal static String ResourceText241() {
                return ResourceManager.GetString(StringTable.fdg(), resourceCulture);
            }
            internal static String ResourceText242() {
                return ResourceManager.GetString(StringTable.fdf(), resourceCulture);
            }
            internal static String ResourceText243() {
                return ResourceManager.GetString(StringTable.fde(), resourceCulture);
            }
            internal static String ResourceText244() {
                return ResourceManager.GetString(StringTable.fdd(), resourceCulture);
            }
            internal static String ResourceText245() {
                return ResourceManager.GetString(StringTable.fdc(), resourceCulture);
            }
            internal static String ResourceText246() {
                return ResourceManager.GetString(StringTable.fdb(), resourceCulture);
            }
            internal static String ResourceText247() {
                return ResourceManager.GetString(StringTable.fda(), resourceCulture);
            }
            internal static String ResourceText248() {
                return ResourceManager.GetString(StringTable.fcz(), resourceCulture);
            }
            internal static String ResourceText249() {
                return ResourceManager.GetString(StringTable.fcy(), resourceCulture);
            }
            internal static String ResourceText250() {
                return ResourceManager.GetString(StringTable.fcx(), resourceCulture);
            }
            internal static String ResourceText251() {
                return ResourceManager.GetString(StringTable.fcw(), resourceCulture);
            }
            internal static String ResourceText252() {
                return ResourceManager.GetString(StringTable.fcv(), resourceCulture);
            }
            internal static String ResourceText253() {
                return ResourceManager.GetString(StringTable.fcu(), resourceCulture);
            }
            internal static String ResourceText254() {
                return ResourceManager.GetString(StringTable.fct(), resourceCulture);
            }
            internal static String ResourceText255() {
                return ResourceManager.GetString(StringTable.fcs(), resourceCulture);
            }
            internal static String ResourceText256() {
                return ResourceManager.GetString(StringTable.fcr(), resourceCulture);
            }
            internal static String ResourceText257() {
                return ResourceManager.GetString(StringTable.fcq(), resourceCulture);
            }
        }
    }
}
