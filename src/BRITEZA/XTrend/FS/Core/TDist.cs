/*
 * Computes a Student-t tail value from the regularized incomplete beta function. getT is the
 * public entry point: it calls t, and t calls betainc. betainc combines logarithms from gamma with
 * a continued fraction from beta_cf. betainv and beta form a separate inverse path that runs
 * Newton iteration on betainc, using beta for the density's normalising constant.
 */
using System;

namespace BRITEZA.XTrend.FS.Core
{
public class TDist
{
	private static double gamma(double xx)
	{ 
		// 定义一系统数值变量,以下变量以double类型定义 
		double[] cof = new double[7]; 
		double stp = 2.50662827465; 
		double half = 0.5; 
		double one = 1.0; 
		double fpf = 5.5; 
		cof[1] = 76.18009173; 
		cof[2] = -86.50532033; 
		cof[3] = 24.01409822; 
		cof[4] = -1.231739516; 
		cof[5] = 0.00120858003; 
		cof[6] = -0.00000536382; 
		double x,tmp,ser; 
		double gam;
		int j;
		x = xx - one; 
		tmp = x + fpf; 
		// gamma returns a logarithm, since the series sum enters as Math.Log(stp * ser); betainc
		// subtracts its results and exponentiates them.
		tmp = (x + half) * Math.Log(tmp) - tmp; 
		ser = one; 
		for ( j = 1; j <= 6; j++) 
		{ 
			x = x + one; 
			ser = ser + cof[j] / x; 
		} 
		gam = tmp + Math.Log(stp * ser); 
		return gam; 
	}

	/// <summary>
	/// betainc
	/// </summary>
	/// <param name="x">double</param>
	/// <param name="a">double</param>
	/// <param name="b">double</param>
	/// <returns>double</returns>
	private static double betainc(double x, double a, double b)
	{
		double betainc,bt;
		// At x = 0 or 1 the prefactor is zero, so for positive a and b the result is 0 at x = 0
		// (first branch) and 1 at x = 1 (second branch).
		if (x == 0.0 || x == 1.0)
		{
			bt = 0.0;
		}
		else
		{
			double f1,f2,f3,f4,f5,f6;
			f1 = gamma(a+b);
			f2 = gamma(a);
			f3 = gamma(b);
			f4 = f1 - f2 - f3;
			f5 = a*Math.Log(x);
			f6 = b*Math.Log(1.0 - x);
			bt = Math.Exp(f4+f5+f6);
		}
		// Comparing x with (a+1)/(a+b+2) picks the side to evaluate; the other side uses I(x;a,b)
		// = 1 − I(1−x;b,a). Example: a = 2, b = 3 gives a threshold of 3/7, so x = 0.3 takes the
		// direct branch and x = 0.6 takes the mirrored one.
		if ( x < (a + 1.0) / (a + b + 2.0) )
		{
			betainc = bt * beta_cf(a,b,x) / a;
		}
		else
		{
			betainc = 1.0 - bt * beta_cf(b, a, 1.0 - x)/b;
		}
		return betainc; 
	}

	/// <summary>
	/// beta_cf
	/// </summary>
	/// <param name="a">double</param>
	/// <param name="b">double</param>
	/// <param name="x">double</param>
	/// <returns>double</returns>
	private static double beta_cf(double a, double b, double x)
	{
		int i;
		int MAXIT =100;
		double EPS = 0.0000001;
		double am = 1.0;
		double bm = 1.0;
		double az =	1.0;
		double qab = a+b;
		double qap = a+1.0;
		double qam = a-1.0;
		double bz =	1.0-qab*x/qap;
		// Runs at most MAXIT = 100 times and returns as soon as successive estimates differ by
		// less than EPS relative to the new one; otherwise the last estimate is returned.
		for (i=1;i<=MAXIT;i++)
		{
			double m = i;
			double em = m;
			double tem = em+em;
			double d = em*(b-m)*x/((qam+tem)*(a+tem));
			double ap = az+d*am;
			double bp = bz+d*bm;
			d = -(a+em)*(qab+em)*x/((a+tem)*(qap+tem));
			double app = ap+d*az;
			double bpp = bp+d*bz;
			double aold = az;
			am = ap/bpp;
			bm = bp/bpp;
			az = app/bpp;
			bz = 1.0;
			if (Math.Abs(az-aold)<EPS*Math.Abs(az)) 
				return az;
		}
		return az;
	}
	/// <summary>
	/// t
	/// </summary>
	/// <param name="x">double</param>
	/// <param name="v">double</param>
	/// <returns>double</returns>
	private static double t(double x, double v)
	{
		double t;
		if (v == 1.0)
		{
			t = 0.5 + Math.Atan(x)/Math.PI;
		}
		// Example: x = 0 gives v/(v+0) = 1, so betainc returns 1. The 1e-9 check below also forces
		// 1, so getT then yields p = 0.
		t = betainc(v/(v+x*x),v/2.0,0.5);
		if (Math.Abs(x) < 1.0e-09) 
			t = 1.0;
		return t;
	} 

	/// <summary>
	/// betainv
	/// </summary>
	/// <param name="p">double</param>
	/// <param name="a">double</param>
	/// <param name="b">double</param>
	/// <returns>double</returns>
	private static double betainv(double p, double a, double b)
	{
		int maxiter = 100;
		int iter = 0;
		double MINABP = 1.818989403545857E-12;
		double result,pp,dx,xnew,fx,fac;
		if (p == 0)
			result=0.0;
		if (p == 1)
			result = 1.0;
		// Newton's method starts from the mean a/(a+b), clamped into [MINABP, 1 − MINABP] so that
		// the logarithms below stay finite.
		result = a/(a+b);
		if (result < MINABP)
			result = MINABP;
		if (result > (1.0 - MINABP))
			result = 1.0 - MINABP;
		dx=1.0;
		for (; dx > (MINABP*Math.Abs(result))
			     &&(dx > MINABP) 
			     &&(iter<maxiter);
			result=xnew)
		{   
			iter++; 
			if ( result > 1.0 )
				p = 1.0;
			pp = betainc(result,a,b);
			if (pp > 1.0)
				pp = 1.0;
			double x,y,z;
			x = (a-1)*Math.Log(result);
			if (a==1 && result == 0)
				x = 0;
			y = (b-1)*Math.Log(1.0 - result);
			if (b==1 && result == 1)
				y = 0;
			// fac is the beta density x^(a−1)(1−x)^(b−1)/B(a,b) at result, so dx is the Newton
			// step toward betainc(result) = p.
			z = x+y-Math.Log(beta(a,b));
			fac = Math.Exp(z);
			dx = (pp - p)/fac;
			xnew = result - dx;
			// A step that leaves (0,1) instead moves a tenth of the way toward the bound it
			// crossed; for example, result 0.2 stepping below 0 becomes 0.02.
			if (xnew <=0) xnew = result/10.0;
			if (xnew >= 1) xnew = 1.0 - (1.0-result)/10.0;
		}
		return result;
	}
	/// <summary>
	/// beta
	/// </summary>
	/// <param name="z">double</param>
	/// <param name="w">double</param>
	/// <returns>double</returns>
	private static double beta(double z, double w)
	{
		int n,u,u1,j;
		double t;
		double aa,cc,hh,oldyy,cerr;
		double b=0.0;
		double[] h = new double[10];
		double[] d = new double[10];
		double errpr = 0.0000000001;
		n=1;
		u=1;
		aa=1.0;
		h[0]=aa;
		cc=0.0;
		oldyy=cc;
		d[0]=oldyy;
		cerr=1.0+errpr;
		// Integrates t^(z−1)(1−t)^(w−1) over (0,1) with midpoint sums on halving steps. It
		// extrapolates these estimates toward step zero with a continued fraction over the step
		// sizes in h. It stops when successive results differ by less than errpr, or after 8
		// refinements.
		while ((cerr>=errpr)&&(n<9))
		{
			hh=0.0;
			for (u1=0;u1<u;u1++)
			{
				t=u1+0.5;
				hh=hh+Math.Pow(t*aa,z-1)*Math.Pow(1.0-t*aa,w-1);
			}
			// Averaging the previous estimate with aa times the midpoint sum gives the trapezoid
			// value at half the step, with endpoint terms taken as 0; on the first pass this is
			// f(0.5)/2.
			double yy=(cc+aa*hh)/2;
			n=n+1;
			h[n-1]=h[n-2]/2.0;
			b=yy;
			int l=0;
			double hj;
			for (j=2;j<=n;j++)
			{
				hj=b-d[j-2];
				if (l==0)
					if (Math.Abs(hj)+1.0==1.0) l=1;
					else  b=(h[n-1]-h[j-2])/hj;
			}
			d[n-1]=b;
			// When a difference vanishes, the table entry becomes 1e35 instead of a division by
			// zero.
			if (l!=0) d[n-1]=1.0E+35;
			b=d[n-1];
			for (j=n;j>=2;j--)
				b=d[j-2]-h[j-2]/b;
			cerr=Math.Abs(b-oldyy);
			oldyy=b;
			cc=yy;
			aa=aa*(1.0/2.0);
			u=u+u;
		}
		return b;
	}
	/// <summary>
	/// Tdist
	/// </summary>
	/// <param name="v"></param>
	/// <param name="n"></param>
	/// <param name="p"></param>
	static public void getT(double v, int n, out double p)
	{
		// v is passed as the statistic and n as the degrees value of t, and the result is the
		// complement 1 − t(v, n).
		p = 1 - t(v,n);
	}
}
}
