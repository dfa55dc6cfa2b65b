// Stand-in for the native structs that Module1's native helpers name (the native engine and its
// C++ library cannot be had; see README). The helpers reach them by raw offset only, and pass
// by value only empty ones (iterator tags, comparers), so each is opaque here.

internal partial struct StreamWrapper { }
internal partial struct aal { }
internal partial struct aam { }
internal partial struct aan { }
internal partial struct aao { }
internal partial struct aaq { }
internal partial struct aas { }
internal partial struct abi { }
internal partial struct abk { }
internal partial struct abl { }
internal partial struct abo { }
internal partial struct abp
{
   internal partial struct null_proxy { }
}
internal partial struct abr { }
internal partial struct abt { }
internal partial struct abv { }
internal partial struct abw { }
internal partial struct abx { }
internal partial struct abz
{
   internal partial struct null_proxy { }
}
internal partial struct acb { }
internal partial struct ace { }
internal partial struct acf { }
internal partial struct acr { }
internal partial struct acs { }
internal partial struct acz { }
internal partial struct adw { }
internal partial struct ady { }
internal partial struct adz { }
internal partial struct aea { }
internal partial struct aec
{
   internal partial struct EventListener { }
}
internal partial struct aeg { }
internal partial struct aex { }
internal partial struct afa { }
internal partial struct afb { }
internal partial struct afc { }
internal partial struct afe { }
internal partial struct afn { }
internal partial struct afo { }
internal partial struct aft { }
internal partial struct afv { }
internal partial struct age { }
internal partial struct ahn { }
internal partial struct aho { }
internal partial struct aht { }
internal partial struct ahx { }
internal partial struct ahy { }
internal partial struct ahz { }
internal partial struct aia { }
internal partial struct ail { }
internal partial struct aio { }
internal partial struct ajd { }
internal partial struct alx { }
internal partial struct aly { }
internal partial struct alz { }
internal partial struct amd { }
internal partial struct amg { }
internal partial struct ami { }
internal partial struct amn { }
internal partial struct aok { }
internal partial struct aox { }
internal partial struct ape { }
internal partial struct aqe { }
internal partial struct aqi { }
internal partial struct aqk { }
internal partial struct aqm { }
internal partial struct aqn { }
internal partial struct aqq { }
internal partial struct aqt { }
internal partial struct aqu { }
internal partial struct are { }
internal partial struct arf { }
internal partial struct arj { }
internal partial struct arx { }
internal partial struct asa { }
internal partial struct asb { }
internal partial struct asd { }
internal partial struct asf { }
internal partial struct asg { }
internal partial struct ash { }
internal partial struct asj { }
internal partial struct ask { }
internal partial struct asq { }
internal partial struct atb { }
internal partial struct atc
{
   internal partial struct null_proxy { }
}
internal partial struct ate { }
internal partial struct atf { }
internal partial struct atx { }
internal partial struct atz { }
internal partial struct aue { }
internal partial struct aui { }
internal partial struct auj { }
internal partial struct aun { }
internal partial struct auo { }
internal partial struct auq { }
internal partial struct aut { }
internal partial struct auu { }
internal partial struct auw { }
internal partial struct ava { }
internal partial struct avf { }
internal partial struct avm { }
internal partial struct avq { }
internal partial struct avr { }
internal partial struct avu { }
internal partial struct avv { }
internal partial struct avw { }
internal partial struct avx { }
internal partial struct avy
{
   internal partial struct _Node { }
}
internal partial struct avz { }
internal partial struct awd { }
internal partial struct awe { }
internal partial struct awn { }
internal partial struct awo { }
internal partial struct aww { }
internal partial struct awx { }
internal partial struct awy { }
internal partial struct axa { }
internal partial struct axc { }
internal partial struct axe { }
internal partial struct axh { }
internal partial struct axl { }
namespace boost
{
   namespace io
   {
      internal partial struct awz { }
      namespace detail
      {
         internal partial struct axd { }
         internal partial struct axk { }
      }
   }
   namespace mpl
   {
      internal partial struct awr { }
   }
   namespace optional_detail
   {
      internal partial struct axb { }
      internal partial struct axg { }
   }
}
internal partial struct cn { }
internal partial struct co
{
   internal partial struct null_proxy { }
}
internal partial struct cq { }
internal partial struct cs { }
internal partial struct cu { }
internal partial struct cx { }
internal partial struct db { }
internal partial struct dd { }
internal partial struct de { }
internal partial struct df { }
internal partial struct dh { }
internal partial struct dj { }
internal partial struct dk { }
internal partial struct dm { }
internal partial struct dn { }
internal partial struct dq { }
internal partial struct dr { }
internal partial struct dt { }
internal partial struct dx { }
internal partial struct ea { }
internal partial struct eb { }
internal partial struct fl { }
internal partial struct fn
{
   internal partial struct null_proxy { }
}
internal partial struct fu
{
   internal partial struct null_proxy { }
}
internal partial struct gb { }
internal partial struct gd { }
internal partial struct gi { }
internal partial struct gk
{
   internal partial struct null_proxy { }
}
internal partial struct gm { }
internal partial struct gp { }
internal partial struct gt { }
internal partial struct gu { }
internal partial struct h
{
   internal partial struct abj { }
   internal partial struct j { }
}
internal partial struct ha { }
internal partial struct hb { }
internal partial struct he { }
internal partial struct hf { }
internal partial struct ho { }
internal partial struct hr { }
internal partial struct hs { }
internal partial struct ic { }
internal partial struct ie { }
internal partial struct ii { }
internal partial struct ij { }
internal partial struct iw { }
internal partial struct ja { }
internal partial struct jb { }
internal partial struct jm { }
internal partial struct jp
{
   internal partial struct null_proxy { }
}
internal partial struct jr { }
internal partial struct js { }
internal partial struct kd { }
internal partial struct kg
{
   internal partial struct null_proxy { }
}
internal partial struct ki { }
internal partial struct kj { }
internal partial struct ku { }
internal partial struct kv { }
internal partial struct ky { }
internal partial struct kz { }
internal partial struct lf { }
internal partial struct lg { }
internal partial struct lj { }
internal partial struct lk { }
internal partial struct locale { }
internal partial struct ls { }
internal partial struct lt { }
internal partial struct lw { }
internal partial struct lx { }
internal partial struct me { }
internal partial struct mh { }
internal partial struct mi { }
internal partial struct mp { }
internal partial struct ms { }
internal partial struct mt { }
internal partial struct nb { }
internal partial struct ne { }
internal partial struct nf { }
internal partial struct nl { }
internal partial struct nm { }
internal partial struct ns
{
   internal partial struct null_proxy { }
}
internal partial struct nu { }
internal partial struct nv { }
internal partial struct od { }
internal partial struct og { }
internal partial struct oo { }
internal partial struct pb { }
internal partial struct pd { }
internal partial struct pe
{
   internal partial struct null_proxy { }
}
internal partial struct ph { }
internal partial struct pj
{
   internal partial struct null_proxy { }
}
internal partial struct pl { }
internal partial struct pn { }
internal partial struct po { }
internal partial struct pq { }
internal partial struct qa { }
internal partial struct qb { }
internal partial struct qc { }
internal partial struct qd
{
   internal partial struct null_proxy { }
}
internal partial struct qk { }
internal partial struct qm { }
internal partial struct qn { }
internal partial struct qr { }
internal partial struct qw { }
internal partial struct qx { }
internal partial struct qy { }
internal partial struct rb { }
internal partial struct rc { }
internal partial struct rd { }
internal partial struct re { }
internal partial struct rg { }
internal partial struct rl { }
internal partial struct ro { }
internal partial struct rp { }
internal partial struct runtime_error { }
internal partial struct sa
{
   internal partial struct null_proxy { }
}
internal partial struct sg { }
internal partial struct sh { }
internal partial struct sp { }
internal partial struct ss { }
namespace std
{
   internal partial struct _Nonscalar_ptr_iterator_tag { }
   internal partial struct _Range_checked_iterator_tag { }
   internal partial struct _Scalar_ptr_iterator_tag { }
   internal partial struct _Undefined_move_tag { }
   internal partial struct aba { }
   internal partial struct abb { }
   internal partial struct abc { }
   internal partial struct abe { }
   internal partial struct abf { }
   internal partial struct acx { }
   internal partial struct acy { }
   internal partial struct adu { }
   internal partial struct aeb { }
   internal partial struct aed
   {
      internal partial struct aee { }
      internal partial struct aef { }
   }
   internal partial struct aep
   {
      internal partial struct _Node { }
   }
   internal partial struct aev { }
   internal partial struct afd { }
   internal partial struct afg { }
   internal partial struct afh { }
   internal partial struct afj { }
   internal partial struct afl { }
   internal partial struct afq { }
   internal partial struct afr { }
   internal partial struct afs { }
   internal partial struct afx { }
   internal partial struct agc { }
   internal partial struct agj { }
   internal partial struct agl { }
   internal partial struct ath
   {
      internal partial struct const_iterator { }
      internal partial struct iterator { }
   }
   internal partial struct ati { }
   internal partial struct atj { }
   internal partial struct atp { }
   internal partial struct atq { }
   internal partial struct atr
   {
      internal partial struct _Node { }
   }
   internal partial struct ats { }
   internal partial struct att { }
   internal partial struct atu { }
   internal partial struct atv { }
   internal partial struct atw { }
   internal partial struct avt
   {
      internal partial struct const_iterator { }
      internal partial struct iterator { }
   }
   internal partial struct ed
   {
      internal partial struct const_iterator { }
   }
   internal partial struct ee { }
   internal partial struct ej
   {
      internal partial struct _Node { }
   }
   internal partial struct fs { }
   internal partial struct gw
   {
      internal partial struct const_iterator { }
   }
   internal partial struct gx { }
   internal partial struct gy
   {
      internal partial struct _Node { }
   }
   internal partial struct hh
   {
      internal partial struct const_iterator { }
   }
   internal partial struct hi { }
   internal partial struct hj
   {
      internal partial struct _Node { }
   }
   internal partial struct hu
   {
      internal partial struct const_iterator { }
   }
   internal partial struct hv { }
   internal partial struct hw
   {
      internal partial struct _Node { }
   }
   internal partial struct il
   {
      internal partial struct const_iterator { }
   }
   internal partial struct im { }
   internal partial struct ip
   {
      internal partial struct _Node { }
   }
   internal partial struct jd
   {
      internal partial struct const_iterator { }
   }
   internal partial struct je { }
   internal partial struct jf
   {
      internal partial struct _Node { }
   }
   internal partial struct ju
   {
      internal partial struct const_iterator { }
   }
   internal partial struct jv { }
   internal partial struct jw
   {
      internal partial struct _Node { }
   }
   internal partial struct k
   {
      internal partial struct _Size_type_nosscl { }
   }
   internal partial struct kl
   {
      internal partial struct const_iterator { }
   }
   internal partial struct km { }
   internal partial struct kp
   {
      internal partial struct _Node { }
   }
   internal partial struct lb
   {
      internal partial struct const_iterator { }
   }
   internal partial struct lc { }
   internal partial struct ld
   {
      internal partial struct _Node { }
   }
   internal partial struct lm
   {
      internal partial struct const_iterator { }
   }
   internal partial struct ln { }
   internal partial struct lo
   {
      internal partial struct _Node { }
   }
   internal partial struct logic_error { }
   internal partial struct lz
   {
      internal partial struct const_iterator { }
   }
   internal partial struct ma { }
   internal partial struct mb
   {
      internal partial struct _Node { }
   }
   internal partial struct mk
   {
      internal partial struct const_iterator { }
   }
   internal partial struct ml { }
   internal partial struct mm
   {
      internal partial struct _Node { }
   }
   internal partial struct mv
   {
      internal partial struct const_iterator { }
   }
   internal partial struct mw { }
   internal partial struct mx
   {
      internal partial struct _Node { }
   }
   internal partial struct nh
   {
      internal partial struct const_iterator { }
   }
   internal partial struct ni { }
   internal partial struct nj
   {
      internal partial struct _Node { }
   }
   internal partial struct nx
   {
      internal partial struct const_iterator { }
   }
   internal partial struct ny { }
   internal partial struct oj
   {
      internal partial struct _Node { }
   }
   internal partial struct pp { }
   internal partial struct ps { }
   internal partial struct pt { }
   internal partial struct pu { }
   internal partial struct pw { }
   internal partial struct pz { }
   internal partial struct random_access_iterator_tag { }
   internal partial struct wo { }
}
internal partial struct su { }
internal partial struct v { }
internal partial struct vj { }
internal partial struct vl { }
internal partial struct vm { }
internal partial struct vz { }
internal partial struct xu { }
internal partial struct xv { }
internal partial struct ya { }
internal partial struct yb { }
internal partial struct yc { }
internal partial struct yd { }
internal partial struct ye { }
internal partial struct yf { }
internal partial struct yg { }
internal partial struct yi { }
internal partial struct yj { }
internal partial struct yk { }
internal partial struct yn { }
internal partial struct yo { }
internal partial struct yu { }
internal partial struct yv { }
internal partial struct yw { }
internal partial struct yx { }
internal partial struct yy { }
internal partial struct zc { }
internal partial struct zd { }
internal partial struct zm { }
internal partial struct zs
{
   internal partial struct null_proxy { }
}
internal partial struct zu { }
