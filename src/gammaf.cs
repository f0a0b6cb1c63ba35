/*
 * Computes the gamma function and the natural log of its absolute value. Small arguments are moved
 * by the recurrence gamma(x+1) = x gamma(x) into the range 2 to 3 and finished with a rational
 * approximation; large ones use Stirling's series in gammastirf, and large negatives the
 * reflection formula.
 */
using System;

namespace DalsaTec
{
	class gammaf
	{
		/// <summary>
		/// Гамма-функция
		/// </summary>
		public static double gamma(double x)
		{
			double result = 0,p,q,z,fa;
			double sgn;
			int i;

			sgn = 1.0;
			fa = Math.Abs(x);

			// Beyond 33 Stirling's series is used; for negative x the reflection formula divides
			// pi by |x| sin(pi z) gamma(|x|), and an even floor of |x| makes the result negative.
			if (fa > 33.0)
			{
				if (x < 0.0)
				{
					q = (int) Math.Floor(fa);
					i = (int) Math.Round( q );
					if (i % 2 == 0)
						sgn = -1.0;				    
					z = fa - q;
					if (z > 0.5)
					{
						q  +=  1.0;
						z  =  fa - q;
					}
					z  =  fa * Math.Sin(Math.PI*z);
					z  =  Math.Abs( z );
					z =  Math.PI / (z * gammastirf(fa));
				}
				else
				{
					z=gammastirf(x);
				}
    
				result =  sgn * z;

				return result;
			}

			z = 1.0;	

			// Example: 4.5 steps down to 2.5 with z = 3.5 times 2.5 = 8.75, and gamma(2.5) about
			// 1.329 gives about 11.63.
			while (x >= 3.0)
			{	
				x  -= 1.0;
				z  *= x; 
        
			}

			while (x < 0)
			{
    
				// Within 1e-9 of zero, here and below, gamma(x) is taken as 1/(x(1+gx)), g being
				// Euler's constant.
				if( x > -0.000000001 )
				{
					result = z/((1.0 + 0.5772156649015329 * x) * x);
					return result;
				}

				z /= x; 
				x += 1.0; 
			}

			// Example: 0.5 goes to 2.5 with z = 1/(0.5 times 1.5), about 1.333, giving about
			// 1.772, the square root of pi.
			while (x < 2.0)
			{
    
				if( x < 0.000000001 )
				{
					result = z/((1.0 + 0.5772156649015329 * x) * x);
					return result;
				}

				z /= x;
				x += 1.0;  
			}
    
			if (x == 2.0)
			{
				result = z;
				return result;
			}
			
			x -= 2.0;

			p = 1.60119522476751861407E-4;
			p = 1.19135147006586384913E-3 + x * p;
			p = 1.04213797561761569935E-2 + x * p;
			p = 4.76367800457137231464E-2 + x * p;
			p = 2.07448227648435975150E-1 + x * p;
			p = 4.94214826801497100753E-1 + x * p;
			p = 9.99999999999999996796E-1 + x * p;
			q = -2.31581873324120129819E-5;
			q = 5.39605580493303397842E-4 + x * q;
			q = -4.45641913851797240494E-3 + x * q;
			q = 1.18139785222060435552E-2 + x * q;
			q = 3.58236398605498653373E-2 + x * q;
			q = -2.34591795718243348568E-1 + x * q;
			q = 7.14304917030273074085E-2 + x * q;
			q = 1.00000000000000000320E0 + x * q;
			result = z * p / q;

			return result;

		}
		
		public static double lngamma(double x, ref double sgngam)
		{
			double result = 0, a, p, q, u, w, z, log_pi, ls2pi, tmp = 0;
			int i;

			sgngam = 1.0;
			log_pi = 1.14472988584940017414;          
			ls2pi  =  0.91893853320467274178;

			// Below -34 the reflection formula gives ln pi minus ln|q sin(pi z)| minus lngamma(q),
			// with the sign from the parity of floor(-x).
			if (x < -34.0)
			{
				q = -x;
				w = lngamma(q,ref tmp);

				p = (int) Math.Floor(q);
				i = (int) Math.Round(p);
				if (i % 2 == 0)
					sgngam = -1.0;
				else
					sgngam = 1.0;

				z = q - p;
				if (z > 0.5)
				{
					p +=  1.0;
					z = p - q;
				}

				z = q * Math.Sin(Math.PI * z);
	
				result = log_pi - Math.Log(z) - w;
	
				return result;
			}

			if (x < 13.0)
			{
				z = 1.0;
				p = 0.0;
				u = x;

				// p tracks the shift and z the product of factors; z's sign is the sign of gamma.
				// Example: 5 steps to 2 with z = 24, returning ln 24.
				while (u >= 3.0)
				{
					p -= 1.0;
					u = x + p;
					z *= u;          
				}

				while (u < 2.0)
				{

					z /= u;
					p += 1.0;
					u = x + p;
				}

				if (z < 0.0)
				{
					sgngam = -1.0;
					z = -z;
				}
				else
					sgngam = 1.0;

				if (u == 2.0)
				{
					result = Math.Log(z);
					return result;
				}

				p = p - 2.0;
				x = x + p;

				a = -1378.2515256912086;
				a = -38801.631513463784 + x*a;
				a = -331612.9927388712 + x*a;
				a = -1162370.974927623 + x*a;
				a = -1721737.0082083966 + x*a;
				a = -853555.6642457654 + x*a;
				q = 1.0;
				q = -351.81570143652345 + x*q;
				q = -17064.210665188115 + x*q;
				q = -220528.59055385445 + x*q;
				q = -1139334.4436798252 + x*q;
				q = -2532523.0717758294 + x*q;
				q = -2018891.4143353277 + x*q;
				p = x * a / q;

				result = Math.Log(z) + p;

				return result;
			}

			// Stirling's form with ls2pi = ln sqrt(2 pi); past 1e8 the correction in 1/x squared
			// is dropped, and from 1000 a shorter series is used.
			q = (x - 0.5)*Math.Log(x) - x + ls2pi;
			if (x > 100000000.0)
			{
				result = q;
				return result;
			}

			p = 1.0/(x*x);

			if (x >= 1000.0)
				q += (((0.0007936507936507936508*p - 0.0027777777777777777778) * p +  0.0833333333333333333333)/x);
			else
			{
				a = 8.10614167470508450300E-4;
				a  =  -5.95061904284301438324E-4 + p*a;
				a  =  7.93650340457716943945E-4 + p*a;
				a  =  -2.77777777730099687205E-3 + p*a;
				a  =  8.33333333333331927722E-2 + p*a;
				q += a/x;
			}

			result = q;

			return result;
		}

		static double gammastirf(double x)
		{
			double result = 0, y, w, v;

			y = 1.0/x;

			w = 7.87311395793093628397E-4;
			w = -2.29549961613378126380E-4 + y*w;
			w = -2.68132617805781232825E-3 + y*w;
			w = 3.47222221605458667310E-3 + y*w;
			w = 8.33333333333482257126E-2 + y*w;

			w = 1.0 + y*w;

			v = Math.Exp(x);

			// For larger x the power x^(x-0.5) alone nears the double limit, so it is split into
			// two halves with e^x divided out between them.
			if (x > 143.01608)
			{
				y = Math.Pow(x,0.5*x-0.25);
				v = y*(y/v);
			}
			else
			{
				v = Math.Pow(x,x-0.5)/v;
			}

			result = 2.50662827463100050242*v*w;

			return result;
		}
	}
}
