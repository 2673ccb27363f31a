using App.Strings;

namespace caDiy3D.Properties {
    
    
    public partial class Resources {
        internal class LocalizedStrings {
            internal static string GetLocalizedString001() {
                return ResourceManager.GetString(StringTable.fwk(), resourceCulture);
            }
            
            internal static string GetLocalizedString002() {
                return ResourceManager.GetString(StringTable.fwj(), resourceCulture);
            }
            
            internal static string GetLocalizedString003() {
                return ResourceManager.GetString(StringTable.fwi(), resourceCulture);
            }
            
            internal static string GetLocalizedString004() {
                return ResourceManager.GetString(StringTable.fwh(), resourceCulture);
            }
            
            internal static string GetLocalizedString005() {
                return ResourceManager.GetString(StringTable.fwg(), resourceCulture);
            }
            
            internal static string GetLocalizedString006() {
                return ResourceManager.GetString(StringTable.fwf(), resourceCulture);
            }
            
            internal static string GetLocalizedString007() {
                return ResourceManager.GetString(StringTable.fwe(), resourceCulture);
            }
            
            internal static string GetLocalizedString008() {
                return ResourceManager.GetString(StringTable.fwd(), resourceCulture);
            }
            
            internal static string GetLocalizedString009() {
                return ResourceManager.GetString(StringTable.fwc(), resourceCulture);
            }
            
            internal static string GetLocalizedString010() {
                return ResourceManager.GetString(StringTable.fwb(), resourceCulture);
            }
            
            internal static string GetLocalizedString011() {
                return ResourceManager.GetString(StringTable.fwa(), resourceCulture);
            }
            
            internal static string GetLocalizedString012() {
                return ResourceManager.GetString(StringTable.fvz(), resourceCulture);
            }
            
            internal static string GetLocalizedString013() {
                return ResourceManager.GetString(StringTable.fvy(), resourceCulture);
            }
            
            internal static string GetLocalizedString014() {
                return ResourceManager.GetString(StringTable.fvx(), resourceCulture);
            }
            
            internal static string GetLocalizedString015() {
                return ResourceManager.GetString(StringTable.fvw(), resourceCulture);
            }
            
            internal static string GetLocalizedString016() {
                return ResourceManager.GetString(StringTable.fvv(), resourceCulture);
            }
            
            internal static string GetLocalizedString017() {
                return ResourceManager.GetString(StringTable.fvu(), resourceCulture);
            }
            
            internal static string GetLocalizedString018() {
                return ResourceManager.GetString(StringTable.fvt(), resourceCulture);
            }
            
            internal static string GetLocalizedString019() {
                return ResourceManager.GetString(StringTable.fvs(), resourceCulture);
            }
            
            internal static string GetLocalizedString020() {
                return ResourceManager.GetString(StringTable.fvr(), resourceCulture);
            }
            
            internal static string GetLocalizedString021() {
                return ResourceManager.GetString(StringTable.fvq(), resourceCulture);
            }
            
            internal static string GetLocalizedString022() {
                return ResourceManager.GetString(StringTable.fvp(), resourceCulture);
            }
            
            internal static string GetLocalizedString023() {
                return ResourceManager.GetString(StringTable.fvo(), resourceCulture);
            }
            
            internal static string GetLocalizedString024() {
                return ResourceManager.GetString(StringTable.fvn(), resourceCulture);
            }
            
            internal static string GetLocalizedString025() {
                return ResourceManager.GetString(StringTable.fvm(), resourceCulture);
            }
            
            internal static string GetLocalizedString026() {
                return ResourceManager.GetString(StringTable.fvl(), resourceCulture);
            }
            
            internal static string GetLocalizedString027() {
                return ResourceManager.GetString(StringTable.fvk(), resourceCulture);
            }
            
            internal static string GetLocalizedString028() {
                return ResourceManager.GetString(StringTable.fvj(), resourceCulture);
            }
            
            internal static string GetLocalizedString029() {
                return ResourceManager.GetString(StringTable.fvi(), resourceCulture);
            }
            
            internal static string GetLocalizedString030() {
                return ResourceManager.GetString(StringTable.fvh(), resourceCulture);
            }
            
            internal static string GetLocalizedString031() {
                return ResourceManager.GetString(StringTable.fvg(), resourceCulture);
            }
            
            internal static string GetLocalizedString032() {
                return ResourceManager.GetString(StringTable.fvf(), resourceCulture);
            }
            
            internal static string GetLocalizedString033() {
                return ResourceManager.GetString(StringTable.fve(), resourceCulture);
            }
            
            internal static string GetLocalizedString034() {
                return ResourceManager.GetString(StringTable.fvd(), resourceCulture);
            }
            
            internal static string GetLocalizedString035() {
                return ResourceManager.GetString(StringTable.fvc(), resourceCulture);
            }
            
            internal static string GetLocalizedString036() {
                return ResourceManager.GetString(StringTable.fvb(), resourceCulture);
            }
            
            internal static string GetLocalizedString037() {
                return ResourceManager.GetString(StringTable.fva(), resourceCulture);
            }
            
            internal static string GetLocalizedString038() {
                return ResourceManager.GetString(StringTable.fuz(), resourceCulture);
            }
            
            internal static string GetLocalizedString039() {
                return ResourceManager.GetString(StringTable.fuy(), resourceCulture);
            }
            
            internal static string GetLocalizedString040() {
                return ResourceManager.GetString(StringTable.fux(), resourceCulture);
            }
            
            internal static string GetLocalizedString041() {
                return ResourceManager.GetString(StringTable.fuw(), resourceCulture);
            }
            
            internal static string GetLocalizedString042() {
                return ResourceManager.GetString(StringTable.fuv(), resourceCulture);
            }
            
            internal static string GetLocalizedString043() {
                return ResourceManager.GetString(StringTable.fuu(), resourceCulture);
            }
            
            internal static string GetLocalizedString044() {
                return ResourceManager.GetString(StringTable.fut(), resourceCulture);
            }
            
            internal static string GetLocalizedString045() {
                return ResourceManager.GetString(StringTable.fus(), resourceCulture);
            }
            
            internal static string GetLocalizedString046() {
                return ResourceManager.GetString(StringTable.fur(), resourceCulture);
            }
            
            internal static string GetLocalizedString047() {
                return ResourceManager.GetString(StringTable.fuq(), resourceCulture);
            }
            
            internal static string GetLocalizedString048() {
                return ResourceManager.GetString(StringTable.fup(), resourceCulture);
            }
            
            internal static string GetLocalizedString049() {
                return ResourceManager.GetString(StringTable.fuo(), resourceCulture);
            }
            
            internal static string GetLocalizedString050() {
                return ResourceManager.GetString(StringTable.fun(), resourceCulture);
            }
            
            internal static string GetLocalizedString051() {
                return ResourceManager.GetString(StringTable.fum(), resourceCulture);
            }
            
            internal static string GetLocalizedString052() {
                return ResourceManager.GetString(StringTable.ful(), resourceCulture);
            }
            
            internal static string GetLocalizedString053() {
                return ResourceManager.GetString(StringTable.fuk(), resourceCulture);
            }
            
            internal static string GetLocalizedString054() {
                return ResourceManager.GetString(StringTable.fuj(), resourceCulture);
            }
            
            internal static string GetLocalizedString055() {
                return ResourceManager.GetString(StringTable.fui(), resourceCulture);
            }
            
            internal static string GetLocalizedString056() {
                return ResourceManager.GetString(StringTable.fuh(), resourceCulture);
            }
            
            internal static string GetLocalizedString057() {
                return ResourceManager.GetString(StringTable.fug(), resourceCulture);
            }
            
            internal static string GetLocalizedString058() {
                return ResourceManager.GetString(StringTable.fuf(), resourceCulture);
            }
            
            internal static string GetLocalizedString059() {
                return ResourceManager.GetString(StringTable.fue(), resourceCulture);
            }
            
            internal static string GetLocalizedString060() {
                return ResourceManager.GetString(StringTable.fud(), resourceCulture);
            }
            
            internal static string GetLocalizedString061() {
                return ResourceManager.GetString(StringTable.fuc(), resourceCulture);
            }
            
            internal static string GetLocalizedString062() {
                return ResourceManager.GetString(StringTable.fub(), resourceCulture);
            }
            
            internal static string GetLocalizedString063() {
                return ResourceManager.GetString(StringTable.fua(), resourceCulture);
            }
            
            internal static string GetLocalizedString064() {
                return ResourceManager.GetString(StringTable.ftz(), resourceCulture);
            }
            
            internal static string GetLocalizedString065() {
                return ResourceManager.GetString(StringTable.fty(), resourceCulture);
            }
            
            internal static string GetLocalizedString066() {
                return ResourceManager.GetString(StringTable.ftx(), resourceCulture);
            }
            
            internal static string GetLocalizedString067() {
                return ResourceManager.GetString(StringTable.ftw(), resourceCulture);
            }
            
            internal static string GetLocalizedString068() {
                return ResourceManager.GetString(StringTable.ftv(), resourceCulture);
            }
            
            internal static string GetLocalizedString069() {
                return ResourceManager.GetString(StringTable.ftu(), resourceCulture);
            }
            
            internal static string GetLocalizedString070() {
                return ResourceManager.GetString(StringTable.ftt(), resourceCulture);
            }
            
            internal static string GetLocalizedString071() {
                return ResourceManager.GetString(StringTable.fts(), resourceCulture);
            }
            
            internal static string GetLocalizedString072() {
                return ResourceManager.GetString(StringTable.ftr(), resourceCulture);
            }
            
            internal static string GetLocalizedString073() {
                return ResourceManager.GetString(StringTable.ftq(), resourceCulture);
            }
            
            internal static string GetLocalizedString074() {
                return ResourceManager.GetString(StringTable.ftp(), resourceCulture);
            }
            
            internal static string GetLocalizedString075() {
                return ResourceManager.GetString(StringTable.fto(), resourceCulture);
            }
            
            internal static string GetLocalizedString076() {
                return ResourceManager.GetString(StringTable.ftn(), resourceCulture);
            }
            
            internal static string GetLocalizedString077() {
                return ResourceManager.GetString(StringTable.ftm(), resourceCulture);
            }
            
            internal static string GetLocalizedString078() {
                return ResourceManager.GetString(StringTable.ftl(), resourceCulture);
            }
            
            internal static string GetLocalizedString079() {
                return ResourceManager.GetString(StringTable.ftk(), resourceCulture);
            }
            
            internal static string GetLocalizedString080() {
                return ResourceManager.GetString(StringTable.ftj(), resourceCulture);
            }
            
            internal static string GetLocalizedString081() {
                return ResourceManager.GetString(StringTable.fti(), resourceCulture);
            }
            
            internal static string GetLocalizedString082() {
                return ResourceManager.GetString(StringTable.fth(), resourceCulture);
            }
            
            internal static string GetLocalizedString083() {
                return ResourceManager.GetString(StringTable.ftg(), resourceCulture);
            }
            
            internal static string GetLocalizedString084() {
                return ResourceManager.GetString(StringTable.ftf(), resourceCulture);
            }
            
            internal static string GetLocalizedString085() {
                return ResourceManager.GetString(StringTable.fte(), resourceCulture);
            }
            
            internal static string GetLocalizedString086() {
                return ResourceManager.GetString(StringTable.ftd(), resourceCulture);
            }
            
            internal static string GetLocalizedString087() {
                return ResourceManager.GetString(StringTable.ftc(), resourceCulture);
            }
            
            internal static string GetLocalizedString088() {
                return ResourceManager.GetString(StringTable.ftb(), resourceCulture);
            }
            
            internal static string GetLocalizedString089() {
                return ResourceManager.GetString(StringTable.fta(), resourceCulture);
            }
            
            internal static string GetLocalizedString090() {
                return ResourceManager.GetString(StringTable.fsz(), resourceCulture);
            }
            
            internal static string GetLocalizedString091() {
                return ResourceManager.GetString(StringTable.fsy(), resourceCulture);
            }
            
            internal static string GetLocalizedString092() {
                return ResourceManager.GetString(StringTable.fsx(), resourceCulture);
            }
            
            internal static string GetLocalizedString093() {
                return ResourceManager.GetString(StringTable.fsw(), resourceCulture);
            }
            
            internal static string GetLocalizedString094() {
                return ResourceManager.GetString(StringTable.fsv(), resourceCulture);
            }
            
            internal static string GetLocalizedString095() {
                return ResourceManager.GetString(StringTable.fsu(), resourceCulture);
            }
            
            internal static string GetLocalizedString096() {
                return ResourceManager.GetString(StringTable.fst(), resourceCulture);
            }
            
            internal static string GetLocalizedString097() {
                return ResourceManager.GetString(StringTable.fss(), resourceCulture);
            }
            
            internal static string GetLocalizedString098() {
                return ResourceManager.GetString(StringTable.fsr(), resourceCulture);
            }
            
            internal static string GetLocalizedString099() {
                return ResourceManager.GetString(StringTable.fsq(), resourceCulture);
            }
            
            internal static string GetLocalizedString100() {
                return ResourceManager.GetString(StringTable.fsp(), resourceCulture);
            }
            
            internal static string GetLocalizedString101() {
                return ResourceManager.GetString(StringTable.fso(), resourceCulture);
            }
            
            internal static string GetLocalizedString102() {
                return ResourceManager.GetString(StringTable.fsn(), resourceCulture);
            }
            
            internal static string GetLocalizedString103() {
                return ResourceManager.GetString(StringTable.fsm(), resourceCulture);
            }
            
            internal static string GetLocalizedString104() {
                return ResourceManager.GetString(StringTable.fsl(), resourceCulture);
            }
            
            internal static string GetLocalizedString105() {
                return ResourceManager.GetString(StringTable.fsk(), resourceCulture);
            }
            
            internal static string GetLocalizedString106() {
                return ResourceManager.GetString(StringTable.fsj(), resourceCulture);
            }
            
            internal static string GetLocalizedString107() {
                return ResourceManager.GetString(StringTable.fsi(), resourceCulture);
            }
            
            internal static string GetLocalizedString108() {
                return ResourceManager.GetString(StringTable.fsh(), resourceCulture);
            }
            
            internal static string GetLocalizedString109() {
                return ResourceManager.GetString(StringTable.fsg(), resourceCulture);
            }
            
            internal static string GetLocalizedString110() {
                return ResourceManager.GetString(StringTable.fsf(), resourceCulture);
            }
            
            internal static string GetLocalizedString111() {
                return ResourceManager.GetString(StringTable.fse(), resourceCulture);
            }
            
            internal static string GetLocalizedString112() {
                return ResourceManager.GetString(StringTable.fsd(), resourceCulture);
            }
            
            internal static string GetLocalizedString113() {
                return ResourceManager.GetString(StringTable.fsc(), resourceCulture);
            }
            
            internal static string GetLocalizedString114() {
                return ResourceManager.GetString(StringTable.fsb(), resourceCulture);
            }
            
            internal static string GetLocalizedString115() {
                return ResourceManager.GetString(StringTable.fsa(), resourceCulture);
            }
            
            internal static string GetLocalizedString116() {
                return ResourceManager.GetString(StringTable.frz(), resourceCulture);
            }
            
            internal static string GetLocalizedString117() {
                return ResourceManager.GetString(StringTable.fry(), resourceCulture);
            }
            
            internal static string GetLocalizedString118() {
                return ResourceManager.GetString(StringTable.frx(), resourceCulture);
            }
            
            internal static string GetLocalizedString119() {
                return ResourceManager.GetString(StringTable.frw(), resourceCulture);
            }
            
            internal static string GetLocalizedString120() {
                return ResourceManager.GetString(StringTable.frv(), resourceCulture);
            }
            
            internal static string GetLocalizedString121() {
                return ResourceManager.GetString(StringTable.fru(), resourceCulture);
            }
            
            internal static string GetLocalizedString122() {
                return ResourceManager.GetString(StringTable.frt(), resourceCulture);
            }
            
            internal static string GetLocalizedString123() {
                return ResourceManager.GetString(StringTable.frs(), resourceCulture);
            }
            
            internal static string GetLocalizedString124() {
                return ResourceManager.GetString(StringTable.frr(), resourceCulture);
            }
            
            internal static string GetLocalizedString125() {
                return ResourceManager.GetString(StringTable.frq(), resourceCulture);
            }
            
            internal static string GetLocalizedString126() {
                return ResourceManager.GetString(StringTable.frp(), resourceCulture);
            }
            
            internal static string GetLocalizedString127() {
                return ResourceManager.GetString(StringTable.fro(), resourceCulture);
            }
            
            internal static string GetLocalizedString128() {
                return ResourceManager.GetString(StringTable.frn(), resourceCulture);
            }
            
            internal static string GetLocalizedString129() {
                return ResourceManager.GetString(StringTable.frm(), resourceCulture);
            }
            
            internal static string GetLocalizedString130() {
                return ResourceManager.GetString(StringTable.frl(), resourceCulture);
            }
            
            internal static string GetLocalizedString131() {
                return ResourceManager.GetString(StringTable.frk(), resourceCulture);
            }
            
            internal static string GetLocalizedString132() {
                return ResourceManager.GetString(StringTable.frj(), resourceCulture);
            }
            
            internal static string GetLocalizedString133() {
                return ResourceManager.GetString(StringTable.fri(), resourceCulture);
            }
            
            internal static string GetLocalizedString134() {
                return ResourceManager.GetString(StringTable.frh(), resourceCulture);
            }
            
            internal static string GetLocalizedString135() {
                return ResourceManager.GetString(StringTable.frg(), resourceCulture);
            }
            
            internal static string GetLocalizedString136() {
                return ResourceManager.GetString(StringTable.frf(), resourceCulture);
            }
            
            internal static string GetLocalizedString137() {
                return ResourceManager.GetString(StringTable.fre(), resourceCulture);
            }
            
            internal static string GetLocalizedString138() {
                return ResourceManager.GetString(StringTable.frd(), resourceCulture);
            }
            
            internal static string GetLocalizedString139() {
                return ResourceManager.GetString(StringTable.frc(), resourceCulture);
            }
            
            internal static string GetLocalizedString140() {
                return ResourceManager.GetString(StringTable.frb(), resourceCulture);
            }
            
            internal static string GetLocalizedString141() {
                return ResourceManager.GetString(StringTable.fra(), resourceCulture);
            }
            
            internal static string GetLocalizedString142() {
                return ResourceManager.GetString(StringTable.fqz(), resourceCulture);
            }
            
            internal static string GetLocalizedString143() {
                return ResourceManager.GetString(StringTable.fqy(), resourceCulture);
            }
            
            internal static string GetLocalizedString144() {
                return ResourceManager.GetString(StringTable.fqx(), resourceCulture);
            }
            
            internal static string GetLocalizedString145() {
                return ResourceManager.GetString(StringTable.fqw(), resourceCulture);
            }
            
            internal static string GetLocalizedString146() {
                return ResourceManager.GetString(StringTable.fqv(), resourceCulture);
            }
            
            internal static string GetLocalizedString147() {
                return ResourceManager.GetString(StringTable.fqu(), resourceCulture);
            }
            
            internal static string GetLocalizedString148() {
                return ResourceManager.GetString(StringTable.fqt(), resourceCulture);
            }
            
            internal static string GetLocalizedString149() {
                return ResourceManager.GetString(StringTable.fqs(), resourceCulture);
            }
            
            internal static string GetLocalizedString150() {
                return ResourceManager.GetString(StringTable.fqr(), resourceCulture);
            }
            
            internal static string GetLocalizedString151() {
                return ResourceManager.GetString(StringTable.fqq(), resourceCulture);
            }
            
            internal static string GetLocalizedString152() {
                return ResourceManager.GetString(StringTable.fqp(), resourceCulture);
            }
            
            internal static string GetLocalizedString153() {
                return ResourceManager.GetString(StringTable.fqo(), resourceCulture);
            }
            
            internal static string GetLocalizedString154() {
                return ResourceManager.GetString(StringTable.fqn(), resourceCulture);
            }
            
            internal static string GetLocalizedString155() {
                return ResourceManager.GetString(StringTable.fqm(), resourceCulture);
            }
            
            internal static string GetLocalizedString156() {
                return ResourceManager.GetString(StringTable.fql(), resourceCulture);
            }
            
            internal static string GetLocalizedString157() {
                return ResourceManager.GetString(StringTable.fqk(), resourceCulture);
            }
            
            internal static string GetLocalizedString158() {
                return ResourceManager.GetString(StringTable.fqj(), resourceCulture);
            }
            
            internal static string GetLocalizedString159() {
                return ResourceManager.GetString(StringTable.fqi(), resourceCulture);
            }
            
            internal static string GetLocalizedString160() {
                return ResourceManager.GetString(StringTable.fqh(), resourceCulture);
            }
            
            internal static string GetLocalizedString161() {
                return ResourceManager.GetString(StringTable.fqg(), resourceCulture);
            }
            
            internal static string GetLocalizedString162() {
                return ResourceManager.GetString(StringTable.fqf(), resourceCulture);
            }
            
            internal static string GetLocalizedString163() {
                return ResourceManager.GetString(StringTable.fqe(), resourceCulture);
            }
            
            internal static string GetLocalizedString164() {
                return ResourceManager.GetString(StringTable.fqd(), resourceCulture);
            }
            
            internal static string GetLocalizedString165() {
                return ResourceManager.GetString(StringTable.fqc(), resourceCulture);
            }
            
            internal static string GetLocalizedString166() {
                return ResourceManager.GetString(StringTable.fqb(), resourceCulture);
            }
            
            internal static string GetLocalizedString167() {
                return ResourceManager.GetString(StringTable.fqa(), resourceCulture);
            }
            
            internal static string GetLocalizedString168() {
                return ResourceManager.GetString(StringTable.fpz(), resourceCulture);
            }
            
            internal static string GetLocalizedString169() {
                return ResourceManager.GetString(StringTable.fpy(), resourceCulture);
            }
            
            internal static string GetLocalizedString170() {
                return ResourceManager.GetString(StringTable.fpx(), resourceCulture);
            }
            
            internal static string GetLocalizedString171() {
                return ResourceManager.GetString(StringTable.fpw(), resourceCulture);
            }
            
            internal static string GetLocalizedString172() {
                return ResourceManager.GetString(StringTable.fpv(), resourceCulture);
            }
            
            internal static string GetLocalizedString173() {
                return ResourceManager.GetString(StringTable.fpu(), resourceCulture);
            }
            
            internal static string GetLocalizedString174() {
                return ResourceManager.GetString(StringTable.fpt(), resourceCulture);
            }
            
            internal static string GetLocalizedString175() {
                return ResourceManager.GetString(StringTable.fps(), resourceCulture);
            }
            
            internal static string GetLocalizedString176() {
                return ResourceManager.GetString(StringTable.fpr(), resourceCulture);
            }
            
            internal static string GetLocalizedString177() {
                return ResourceManager.GetString(StringTable.fpq(), resourceCulture);
            }
            
            internal static string GetLocalizedString178() {
                return ResourceManager.GetString(StringTable.fpp(), resourceCulture);
            }
            
            internal static string GetLocalizedString179() {
                return ResourceManager.GetString(StringTable.fpo(), resourceCulture);
            }
            
            internal static string GetLocalizedString180() {
                return ResourceManager.GetString(StringTable.fpn(), resourceCulture);
            }
            
            internal static string GetLocalizedString181() {
                return ResourceManager.GetString(StringTable.fpm(), resourceCulture);
            }
            
            internal static string GetLocalizedString182() {
                return ResourceManager.GetString(StringTable.fpl(), resourceCulture);
            }
            
            internal static string GetLocalizedString183() {
                return ResourceManager.GetString(StringTable.fpk(), resourceCulture);
            }
            
            internal static string GetLocalizedString184() {
                return ResourceManager.GetString(StringTable.fpj(), resourceCulture);
            }
            
            internal static string GetLocalizedString185() {
                return ResourceManager.GetString(StringTable.fpi(), resourceCulture);
            }
            
            internal static string GetLocalizedString186() {
                return ResourceManager.GetString(StringTable.fph(), resourceCulture);
            }
            
            internal static string GetLocalizedString187() {
                return ResourceManager.GetString(StringTable.fpg(), resourceCulture);
            }
            
            internal static string GetLocalizedString188() {
                return ResourceManager.GetString(StringTable.fpf(), resourceCulture);
            }
            
            internal static string GetLocalizedString189() {
                return ResourceManager.GetString(StringTable.fpe(), resourceCulture);
            }
            
            internal static string GetLocalizedString190() {
                return ResourceManager.GetString(StringTable.fpd(), resourceCulture);
            }
            
            internal static string GetLocalizedString191() {
                return ResourceManager.GetString(StringTable.fpc(), resourceCulture);
            }
            
            internal static string GetLocalizedString192() {
                return ResourceManager.GetString(StringTable.fpb(), resourceCulture);
            }
            
            internal static string GetLocalizedString193() {
                return ResourceManager.GetString(StringTable.fpa(), resourceCulture);
            }
            
            internal static string GetLocalizedString194() {
                return ResourceManager.GetString(StringTable.foz(), resourceCulture);
            }
            
            internal static string GetLocalizedString195() {
                return ResourceManager.GetString(StringTable.foy(), resourceCulture);
            }
            
            internal static string GetLocalizedString196() {
                return ResourceManager.GetString(StringTable.fox(), resourceCulture);
            }
            
            internal static string GetLocalizedString197() {
                return ResourceManager.GetString(StringTable.fow(), resourceCulture);
            }
            
            internal static string GetLocalizedString198() {
                return ResourceManager.GetString(StringTable.fou(), resourceCulture);
            }
            
            internal static string GetLocalizedString199() {
                return ResourceManager.GetString(StringTable.fot(), resourceCulture);
            }
            
            internal static string GetLocalizedString200() {
                return ResourceManager.GetString(StringTable.fos(), resourceCulture);
            }
            
            internal static string GetLocalizedString201() {
                return ResourceManager.GetString(StringTable.foq(), resourceCulture);
            }
            
            internal static string GetLocalizedString202() {
                return ResourceManager.GetString(StringTable.fop(), resourceCulture);
            }
            
            internal static string GetLocalizedString203() {
                return ResourceManager.GetString(StringTable.foo(), resourceCulture);
            }
            
            internal static string GetLocalizedString204() {
                return ResourceManager.GetString(StringTable.fon(), resourceCulture);
            }
            
            internal static string GetLocalizedString205() {
                return ResourceManager.GetString(StringTable.fom(), resourceCulture);
            }
            
            internal static string GetLocalizedString206() {
                return ResourceManager.GetString(StringTable.fol(), resourceCulture);
            }
            
            internal static string GetLocalizedString207() {
                return ResourceManager.GetString(StringTable.fok(), resourceCulture);
            }
            
            internal static string GetLocalizedString208() {
                return ResourceManager.GetString(StringTable.foj(), resourceCulture);
            }
            
            internal static string GetLocalizedString209() {
                return ResourceManager.GetString(StringTable.foi(), resourceCulture);
            }
            
            internal static string GetLocalizedString210() {
                return ResourceManager.GetString(StringTable.foh(), resourceCulture);
            }
            
            internal static string GetLocalizedString211() {
                return ResourceManager.GetString(StringTable.fog(), resourceCulture);
            }
            
            internal static string GetLocalizedString212() {
                return ResourceManager.GetString(StringTable.fof(), resourceCulture);
            }
            
            internal static string GetLocalizedString213() {
                return ResourceManager.GetString(StringTable.foe(), resourceCulture);
            }
            
            internal static string GetLocalizedString214() {
                return ResourceManager.GetString(StringTable.fod(), resourceCulture);
            }
            
            internal static string GetLocalizedString215() {
                return ResourceManager.GetString(StringTable.foc(), resourceCulture);
            }
            
            internal static string GetLocalizedString216() {
                return ResourceManager.GetString(StringTable.fob(), resourceCulture);
            }
            
            internal static string GetLocalizedString217() {
                return ResourceManager.GetString(StringTable.foa(), resourceCulture);
            }
            
            internal static string GetLocalizedString218() {
                return ResourceManager.GetString(StringTable.fnz(), resourceCulture);
            }
            
            internal static string GetLocalizedString219() {
                return ResourceManager.GetString(StringTable.fny(), resourceCulture);
            }
            
            internal static string GetLocalizedString220() {
                return ResourceManager.GetString(StringTable.fnx(), resourceCulture);
            }
            
            internal static string GetLocalizedString221() {
                return ResourceManager.GetString(StringTable.fnw(), resourceCulture);
            }
            
            internal static string GetLocalizedString222() {
                return ResourceManager.GetString(StringTable.fnv(), resourceCulture);
            }
            
            internal static string GetLocalizedString223() {
                return ResourceManager.GetString(StringTable.fnu(), resourceCulture);
            }
            
            internal static string GetLocalizedString224() {
                return ResourceManager.GetString(StringTable.fnt(), resourceCulture);
            }
            
            internal static string GetLocalizedString225() {
                return ResourceManager.GetString(StringTable.fns(), resourceCulture);
            }
            
            internal static string GetLocalizedString226() {
                return ResourceManager.GetString(StringTable.fnr(), resourceCulture);
            }
            
            internal static string GetLocalizedString227() {
                return ResourceManager.GetString(StringTable.fnq(), resourceCulture);
            }
            
            internal static string GetLocalizedString228() {
                return ResourceManager.GetString(StringTable.fnp(), resourceCulture);
            }
            
            internal static string GetLocalizedString229() {
                return ResourceManager.GetString(StringTable.fno(), resourceCulture);
            }
            
            internal static string GetLocalizedString230() {
                return ResourceManager.GetString(StringTable.fnn(), resourceCulture);
            }
            
            internal static string GetLocalizedString231() {
                return ResourceManager.GetString(StringTable.fnm(), resourceCulture);
            }
            
            internal static string GetLocalizedString232() {
                return ResourceManager.GetString(StringTable.fnl(), resourceCulture);
            }
            
            internal static string GetLocalizedString233() {
                return ResourceManager.GetString(StringTable.fnk(), resourceCulture);
            }
            
            internal static string GetLocalizedString234() {
                return ResourceManager.GetString(StringTable.fnj(), resourceCulture);
            }
            
            internal static string GetLocalizedString235() {
                return ResourceManager.GetString(StringTable.fni(), resourceCulture);
            }
            
            internal static string GetLocalizedString236() {
                return ResourceManager.GetString(StringTable.fnh(), resourceCulture);
            }
            
            internal static string GetLocalizedString237() {
                return ResourceManager.GetString(StringTable.fng(), resourceCulture);
            }
            
            internal static string GetLocalizedString238() {
                return ResourceManager.GetString(StringTable.fnf(), resourceCulture);
            }
            
            internal static string GetLocalizedString239() {
                return ResourceManager.GetString(StringTable.fne(), resourceCulture);
            }
            
            internal static string GetLocalizedString240() {
                return ResourceManager.GetString(StringTable.fnd(), resourceCulture);
            }
            
            internal static string GetLocalizedString241() {
                return ResourceManager.GetString(StringTable.fnc(), resourceCulture);
            }
            
            internal static string GetLocalizedString242() {
                return ResourceManager.GetString(StringTable.fnb(), resourceCulture);
            }
            
            internal static string GetLocalizedString243() {
                return ResourceManager.GetString(StringTable.fna(), resourceCulture);
            }
            
            internal static string GetLocalizedString244() {
                return ResourceManager.GetString(StringTable.fmz(), resourceCulture);
            }
            
            internal static string GetLocalizedString245() {
                return ResourceManager.GetString(StringTable.fmy(), resourceCulture);
            }
            
            internal static string GetLocalizedString246() {
                return ResourceManager.GetString(StringTable.fmx(), resourceCulture);
            }
            
            internal static string GetLocalizedString247() {
                return ResourceManager.GetString(StringTable.fmw(), resourceCulture);
            }
            
            internal static string GetLocalizedString248() {
                return ResourceManager.GetString(StringTable.fmv(), resourceCulture);
            }
            
            internal static string GetLocalizedString249() {
                return ResourceManager.GetString(StringTable.fmu(), resourceCulture);
            }
            
            internal static string GetLocalizedString250() {
                return ResourceManager.GetString(StringTable.fmt(), resourceCulture);
            }
            
            internal static string GetLocalizedString251() {
                return ResourceManager.GetString(StringTable.fms(), resourceCulture);
            }
            
            internal static string GetLocalizedString252() {
                return ResourceManager.GetString(StringTable.fmr(), resourceCulture);
            }
            
            internal static string GetLocalizedString253() {
                return ResourceManager.GetString(StringTable.fmq(), resourceCulture);
            }
            
            internal static string GetLocalizedString254() {
                return ResourceManager.GetString(StringTable.fmp(), resourceCulture);
            }
            
            internal static string GetLocalizedString255() {
                return ResourceManager.GetString(StringTable.fmo(), resourceCulture);
            }
            
            internal static string GetLocalizedString256() {
                return ResourceManager.GetString(StringTable.fmn(), resourceCulture);
            }
            
        }
    }
}
