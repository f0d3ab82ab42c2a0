/*
 * Holds one fixed lookup table from StringTable key strings to StringTable value strings, kept in
 * a static Hashtable that every NameMap instance shares. The first construction fills the table,
 * and later constructions find it non-empty and return without adding anything. Callers read
 * entries through the read-only string indexer, which never modifies the table.
 */
using System.Collections;
using App.Strings;

namespace App.Text
{
	internal class NameMap
	{
		#region Declarations

		/// <summary>
		/// Because this field is static, entries added by one instance are visible to every other
		/// instance.
		/// </summary>
		private static Hashtable names = new Hashtable();

		#endregion

		#region Constructors

		public NameMap()
		{
			// Hashtable.Add throws ArgumentException for a key that is already present, so without
			// this guard a second construction would fail on its first Add.
			if (names.Count > 0)
				return;
			// Every key in this list must be distinct, or Add throws; values may repeat, for
			// example Ql below maps to the same NH value as the Ng entry.
			names.Add(StringTable.NA(), StringTable.Na());
			names.Add(StringTable.Ji(), StringTable.NB());
			names.Add(StringTable.Nb(), StringTable.NC());
			names.Add(StringTable.Nc(), StringTable.ND());
			names.Add(StringTable.Nd(), StringTable.NE());
			names.Add(StringTable.Ne(), StringTable.NF());
			names.Add(StringTable.Nf(), StringTable.NG());
			names.Add(StringTable.Ng(), StringTable.NH());
			names.Add(StringTable.Nh(), StringTable.NI());
			names.Add(StringTable.Ni(), StringTable.NJ());
			names.Add(StringTable.Nj(), StringTable.NK());
			names.Add(StringTable.lE(), StringTable.Nk());
			names.Add(StringTable.NL(), StringTable.Nl());
			names.Add(StringTable.NM(), StringTable.Nm());
			names.Add(StringTable.NN(), StringTable.Nn());
			names.Add(StringTable.ix(), StringTable.NO());
			names.Add(StringTable.No(), StringTable.NP());
			names.Add(StringTable.lH(), StringTable.Np());
			names.Add(StringTable.NQ(), StringTable.Nq());
			names.Add(StringTable.NR(), StringTable.Nr());
			names.Add(StringTable.NS(), StringTable.Ns());
			names.Add(StringTable.NT(), StringTable.Nt());
			names.Add(StringTable.NU(), StringTable.Nu());
			names.Add(StringTable.NV(), StringTable.Nv());
			names.Add(StringTable.NW(), StringTable.Nw());
			names.Add(StringTable.NX(), StringTable.Nx());
			names.Add(StringTable.NY(), StringTable.Ny());
			names.Add(StringTable.NZ(), StringTable.Nz());
			names.Add(StringTable.nA(), StringTable.na());
			names.Add(StringTable.lG(), StringTable.nB());
			names.Add(StringTable.lF(), StringTable.nb());
			names.Add(StringTable.nC(), StringTable.nc());
			names.Add(StringTable.nD(), StringTable.nd());
			names.Add(StringTable.nE(), StringTable.ne());
			names.Add(StringTable.nF(), StringTable.nf());
			names.Add(StringTable.nG(), StringTable.ng());
			names.Add(StringTable.nH(), StringTable.nh());
			names.Add(StringTable.nI(), StringTable.ni());
			names.Add(StringTable.nJ(), StringTable.nj());
			names.Add(StringTable.nK(), StringTable.nk());
			names.Add(StringTable.nL(), StringTable.nl());
			names.Add(StringTable.nM(), StringTable.nm());
			names.Add(StringTable.nN(), StringTable.nn());
			names.Add(StringTable.nO(), StringTable.no());
			names.Add(StringTable.nP(), StringTable.np());
			names.Add(StringTable.nQ(), StringTable.nq());
			names.Add(StringTable.nR(), StringTable.nr());
			names.Add(StringTable.nS(), StringTable.ns());
			names.Add(StringTable.nT(), StringTable.nt());
			names.Add(StringTable.nU(), StringTable.nu());
			names.Add(StringTable.nV(), StringTable.nv());
			names.Add(StringTable.nW(), StringTable.nw());
			names.Add(StringTable.nX(), StringTable.nx());
			names.Add(StringTable.nY(), StringTable.ny());
			names.Add(StringTable.nZ(), StringTable.nz());
			names.Add(StringTable.OA(), StringTable.Oa());
			names.Add(StringTable.OB(), StringTable.Ob());
			names.Add(StringTable.OC(), StringTable.Oc());
			names.Add(StringTable.OD(), StringTable.Od());
			names.Add(StringTable.OE(), StringTable.Oe());
			names.Add(StringTable.ll(), StringTable.OF());
			names.Add(StringTable.lM(), StringTable.Of());
			names.Add(StringTable.lm(), StringTable.OG());
			names.Add(StringTable.ld(), StringTable.Og());
			names.Add(StringTable.OH(), StringTable.Oh());
			names.Add(StringTable.OI(), StringTable.Oi());
			names.Add(StringTable.OJ(), StringTable.Oj());
			names.Add(StringTable.OK(), StringTable.Ok());
			names.Add(StringTable.OL(), StringTable.Ol());
			names.Add(StringTable.OM(), StringTable.Om());
			names.Add(StringTable.ON(), StringTable.On());
			names.Add(StringTable.OO(), StringTable.Oo());
			names.Add(StringTable.OP(), StringTable.Op());
			names.Add(StringTable.OQ(), StringTable.Oq());
			names.Add(StringTable.OR(), StringTable.Or());
			names.Add(StringTable.OS(), StringTable.Os());
			names.Add(StringTable.OT(), StringTable.Ot());
			names.Add(StringTable.li(), StringTable.OU());
			names.Add(StringTable.Ou(), StringTable.OV());
			names.Add(StringTable.lJ(), StringTable.Ov());
			names.Add(StringTable.OW(), StringTable.Ow());
			names.Add(StringTable.OX(), StringTable.Ox());
			names.Add(StringTable.OY(), StringTable.Oy());
			names.Add(StringTable.OZ(), StringTable.Oz());
			names.Add(StringTable.oA(), StringTable.oa());
			names.Add(StringTable.oB(), StringTable.ob());
			names.Add(StringTable.oC(), StringTable.oc());
			names.Add(StringTable.oD(), StringTable.od());
			names.Add(StringTable.oE(), StringTable.oe());
			names.Add(StringTable.oF(), StringTable.of());
			names.Add(StringTable.oG(), StringTable.og());
			names.Add(StringTable.oH(), StringTable.oh());
			names.Add(StringTable.oI(), StringTable.oi());
			names.Add(StringTable.oJ(), StringTable.oj());
			names.Add(StringTable.oK(), StringTable.ok());
			names.Add(StringTable.oL(), StringTable.ol());
			names.Add(StringTable.oM(), StringTable.om());
			names.Add(StringTable.oN(), StringTable.on());
			names.Add(StringTable.oO(), StringTable.oo());
			names.Add(StringTable.oP(), StringTable.op());
			names.Add(StringTable.oQ(), StringTable.oq());
			names.Add(StringTable.oR(), StringTable.@or());
			names.Add(StringTable.oS(), StringTable.os());
			names.Add(StringTable.oT(), StringTable.ot());
			names.Add(StringTable.oU(), StringTable.ou());
			names.Add(StringTable.oV(), StringTable.ov());
			names.Add(StringTable.oW(), StringTable.ow());
			names.Add(StringTable.oX(), StringTable.ox());
			names.Add(StringTable.oY(), StringTable.oy());
			names.Add(StringTable.oZ(), StringTable.oz());
			names.Add(StringTable.PA(), StringTable.Pa());
			names.Add(StringTable.PB(), StringTable.Pb());
			names.Add(StringTable.PC(), StringTable.Pc());
			names.Add(StringTable.PD(), StringTable.Pd());
			names.Add(StringTable.PE(), StringTable.Pe());
			names.Add(StringTable.PF(), StringTable.Pf());
			names.Add(StringTable.PG(), StringTable.Pg());
			names.Add(StringTable.PH(), StringTable.Ph());
			names.Add(StringTable.PI(), StringTable.Pi());
			names.Add(StringTable.PJ(), StringTable.Pj());
			names.Add(StringTable.PK(), StringTable.Pk());
			names.Add(StringTable.PL(), StringTable.Pl());
			names.Add(StringTable.PM(), StringTable.Pm());
			names.Add(StringTable.PN(), StringTable.Pn());
			names.Add(StringTable.PO(), StringTable.Po());
			names.Add(StringTable.PP(), StringTable.Pp());
			names.Add(StringTable.PQ(), StringTable.Pq());
			names.Add(StringTable.PR(), StringTable.Pr());
			names.Add(StringTable.PS(), StringTable.Ps());
			names.Add(StringTable.Ks(), StringTable.PT());
			names.Add(StringTable.Pt(), StringTable.PU());
			names.Add(StringTable.Pu(), StringTable.PV());
			names.Add(StringTable.Pv(), StringTable.PW());
			names.Add(StringTable.Pw(), StringTable.PX());
			names.Add(StringTable.Px(), StringTable.PY());
			names.Add(StringTable.Py(), StringTable.PZ());
			names.Add(StringTable.Pz(), StringTable.pA());
			names.Add(StringTable.pa(), StringTable.pB());
			names.Add(StringTable.pb(), StringTable.pC());
			names.Add(StringTable.pc(), StringTable.pD());
			names.Add(StringTable.pd(), StringTable.pE());
			names.Add(StringTable.pe(), StringTable.pF());
			names.Add(StringTable.pf(), StringTable.pG());
			names.Add(StringTable.pg(), StringTable.pH());
			names.Add(StringTable.ph(), StringTable.pI());
			names.Add(StringTable.pi(), StringTable.pJ());
			names.Add(StringTable.pj(), StringTable.pK());
			names.Add(StringTable.pk(), StringTable.pL());
			names.Add(StringTable.pl(), StringTable.pM());
			names.Add(StringTable.pm(), StringTable.pN());
			names.Add(StringTable.pn(), StringTable.pO());
			names.Add(StringTable.po(), StringTable.pP());
			names.Add(StringTable.pp(), StringTable.pQ());
			names.Add(StringTable.pq(), StringTable.pR());
			names.Add(StringTable.pr(), StringTable.pS());
			names.Add(StringTable.ps(), StringTable.pT());
			names.Add(StringTable.pt(), StringTable.pU());
			names.Add(StringTable.pu(), StringTable.pV());
			names.Add(StringTable.pv(), StringTable.pW());
			names.Add(StringTable.pw(), StringTable.pX());
			names.Add(StringTable.px(), StringTable.pY());
			names.Add(StringTable.py(), StringTable.pZ());
			names.Add(StringTable.pz(), StringTable.QA());
			names.Add(StringTable.Qa(), StringTable.QB());
			names.Add(StringTable.Qb(), StringTable.QC());
			names.Add(StringTable.Qc(), StringTable.QD());
			names.Add(StringTable.Qd(), StringTable.QE());
			names.Add(StringTable.Qe(), StringTable.QF());
			names.Add(StringTable.Qf(), StringTable.QG());
			names.Add(StringTable.Qg(), StringTable.QH());
			names.Add(StringTable.Qh(), StringTable.QI());
			names.Add(StringTable.Qi(), StringTable.QJ());
			names.Add(StringTable.Qj(), StringTable.QK());
			names.Add(StringTable.Qk(), StringTable.QL());
			names.Add(StringTable.Ql(), StringTable.NH());
			names.Add(StringTable.QM(), StringTable.Qm());
			names.Add(StringTable.QN(), StringTable.Qn());
			names.Add(StringTable.QO(), StringTable.Qo());
			names.Add(StringTable.QP(), StringTable.Qp());
			names.Add(StringTable.QQ(), StringTable.Qq());
			names.Add(StringTable.QR(), StringTable.Qr());
			names.Add(StringTable.QS(), StringTable.Qs());
			names.Add(StringTable.QT(), StringTable.Qt());
			names.Add(StringTable.QU(), StringTable.Qu());
			names.Add(StringTable.QV(), StringTable.Qv());
			names.Add(StringTable.QW(), StringTable.Qw());
			names.Add(StringTable.QX(), StringTable.Qx());
			names.Add(StringTable.QY(), StringTable.Qy());
			names.Add(StringTable.QZ(), StringTable.Qz());
			names.Add(StringTable.qA(), StringTable.qa());
			names.Add(StringTable.qB(), StringTable.qb());
			names.Add(StringTable.qC(), StringTable.qc());
			names.Add(StringTable.qD(), StringTable.qd());
			names.Add(StringTable.qE(), StringTable.qe());
			names.Add(StringTable.qF(), StringTable.qf());
			names.Add(StringTable.qG(), StringTable.qg());
			names.Add(StringTable.qH(), StringTable.qh());
			names.Add(StringTable.qI(), StringTable.qi());
			names.Add(StringTable.qJ(), StringTable.qj());
			names.Add(StringTable.qK(), StringTable.qk());
			names.Add(StringTable.qL(), StringTable.ql());
			names.Add(StringTable.qM(), StringTable.qm());
			names.Add(StringTable.qN(), StringTable.qn());
			names.Add(StringTable.qO(), StringTable.qo());
			names.Add(StringTable.qP(), StringTable.qp());
			names.Add(StringTable.qQ(), StringTable.qq());
			names.Add(StringTable.qR(), StringTable.qr());
			names.Add(StringTable.qS(), StringTable.qs());
			names.Add(StringTable.qT(), StringTable.qt());
			names.Add(StringTable.qU(), StringTable.qu());
			names.Add(StringTable.qV(), StringTable.qv());
			names.Add(StringTable.qW(), StringTable.qw());
			names.Add(StringTable.qX(), StringTable.qx());
			names.Add(StringTable.qY(), StringTable.qy());
			names.Add(StringTable.qZ(), StringTable.qz());
			names.Add(StringTable.RA(), StringTable.Ra());
			names.Add(StringTable.RB(), StringTable.Rb());
			names.Add(StringTable.RC(), StringTable.Rc());
			names.Add(StringTable.RD(), StringTable.Rd());
			names.Add(StringTable.RE(), StringTable.Re());
			names.Add(StringTable.RF(), StringTable.Rf());
			names.Add(StringTable.RG(), StringTable.Rg());
			names.Add(StringTable.RH(), StringTable.Rh());
			names.Add(StringTable.RI(), StringTable.Ri());
			names.Add(StringTable.RJ(), StringTable.Rj());
			names.Add(StringTable.RK(), StringTable.Rk());
			names.Add(StringTable.RL(), StringTable.Rl());
			names.Add(StringTable.RM(), StringTable.Rm());
			names.Add(StringTable.RN(), StringTable.Rn());
			names.Add(StringTable.RO(), StringTable.Ro());
			names.Add(StringTable.RP(), StringTable.Rp());
			names.Add(StringTable.RQ(), StringTable.Rq());
			names.Add(StringTable.RR(), StringTable.Rr());
			names.Add(StringTable.RS(), StringTable.Rs());
			names.Add(StringTable.RT(), StringTable.Rt());
			names.Add(StringTable.RU(), StringTable.Ru());
			names.Add(StringTable.RV(), StringTable.Rv());
			names.Add(StringTable.RW(), StringTable.Rw());
			names.Add(StringTable.RX(), StringTable.Rx());
			names.Add(StringTable.RY(), StringTable.Ry());
			names.Add(StringTable.RZ(), StringTable.Rz());
			names.Add(StringTable.rA(), StringTable.ra());
			names.Add(StringTable.rB(), StringTable.rb());
			names.Add(StringTable.rC(), StringTable.rc());
			names.Add(StringTable.rD(), StringTable.rd());
			names.Add(StringTable.rE(), StringTable.re());
			names.Add(StringTable.rF(), StringTable.rf());
			names.Add(StringTable.rG(), StringTable.rg());
			names.Add(StringTable.rH(), StringTable.rh());
			names.Add(StringTable.rI(), StringTable.ri());
			names.Add(StringTable.rJ(), StringTable.rj());
			names.Add(StringTable.rK(), StringTable.rk());
			names.Add(StringTable.rL(), StringTable.rl());
			names.Add(StringTable.rM(), StringTable.rm());
			names.Add(StringTable.rN(), StringTable.rn());
			names.Add(StringTable.rO(), StringTable.ro());
			names.Add(StringTable.rP(), StringTable.rp());
			names.Add(StringTable.rQ(), StringTable.rq());
			names.Add(StringTable.rR(), StringTable.rr());
			names.Add(StringTable.rS(), StringTable.rs());
			names.Add(StringTable.rT(), StringTable.rt());
			names.Add(StringTable.rU(), StringTable.ru());
			names.Add(StringTable.rV(), StringTable.rv());
			names.Add(StringTable.rW(), StringTable.rw());
		}
		#endregion
		#region Properties

		/// <summary>
		/// A null or empty key returns null without touching the table. A key that is not present
		/// also returns null, because the Hashtable indexer yields null for missing keys. Matching
		/// uses ordinary string equality, so it is case-sensitive.
		/// </summary>
		public string this[string key]
		{
			get
			{
				if (key == null || key == string.Empty)
					return null;
				return (string)names[key];
			}
		}
		#endregion
	}
}
