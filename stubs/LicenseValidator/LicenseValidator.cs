// Stand-in for the licence key check, which is the maker's own component and not part of this
// source. Every method answers with the value that the callers read as "not a valid key", so every
// key is refused and the program stays in trial or ended-trial mode.
namespace caDiy3D
{
    public class LicenseValidator
    {
        public int Get_caDIY(string id, string key) => 29;
        public int Get_caDIY_Double(string id, string key) => 9439;
        public int Get_caDIY_Double_Hit(string id, string key) => 2285;
        public int Get_caDIY_Add(string id, string key) => 5417;
        public int Get_caDIY_Triple(string id, string key) => 5056;
        public int Get_caDIY_Multi(string id, string key) => 2430;
        public int Get_caDIY_Triple_Score(string id, string key) => 7420;
    }
}
