/*
 * Stand-in for the native in-situ solver library, which cannot be had. It is NOT that library:
 * it keeps the entry points the program calls and computes its answers from their inputs with
 * simple, documented rules instead of the real solver's finite-element unit cells.
 *
 *  - In-situ fit: rule-of-mixtures micromechanics of a unidirectional tow (E11, nu12 and A11 by
 *    Voigt/Schapery, E22, G12, G23 by Reuss); a weave mixes a fill tow, a warp tow (turned 90
 *    degrees) and the matrix pocket (in-plane by their averaged plane-stress stiffnesses, through
 *    the thickness by Reuss). Levenberg-Marquardt least squares on the fiber and matrix constants
 *    from the given start, kept to admissible constituents (a step that leaves them holds the
 *    Poisson ratios it raises), until the largest relative residual is within the tolerance or
 *    the iteration limit.
 *    Each iteration is paced (INSITU_ITER_MS milliseconds, default 50) so that progress and
 *    cancel can be followed as with the real solver, whose iterations are unit-cell analyses.
 *  - WEAVE_DAMAGE_STATE: the same mixture rules with degraded constituents; the harness count,
 *    cell type and Abaqus paths are taken but not used.
 *  - FAT_DCMP_PROPS: the real fatigue decomposition is not reproduced; nothing is changed.
 *  - Fatigue fit: kinetic bond breaking/healing law fitted to S-N points.
 *  - Shear fit: initial modulus, threshold and degradation of the secant modulus.
 *
 * Constant layout (12): E11 E22 E33 nu12 nu13 nu23 G12 G13 G23 A11 A22 A33.
 * Build: gcc -shared -fPIC -O2 -o libinsitu.so insitu.c -lm
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAXP 12
#define MAXR 12

/* status shared with the UI thread */
static volatile int g_iter = 0;
static volatile double g_rnorm = 0.0;
static volatile int g_running = 0;
static volatile int g_started = 0;
static volatile int g_kill = 0;

/* results of INSITU_FIT */
#define FIT_OK 0
#define FIT_KILLED 1
#define FIT_BADINPUT 2
#define FIT_NUMERIC 3

typedef struct {
	double E1, E2, n12, n23, G12, G23, a1, a2;
} ud_t;

/* ------------------------------------------------------------------ micromechanics */

/* Applies the constituent law: Trans23 ties the 3-direction to the 2-direction, Iso ties all. */
static void apply_law(double *c, int iso)
{
	if (iso) {
		c[1] = c[2] = c[0];
		c[4] = c[5] = c[3];
		c[6] = c[7] = c[8] = c[0] / (2.0 * (1.0 + c[3]));
		c[10] = c[11] = c[9];
	} else {
		c[2] = c[1];
		c[4] = c[3];
		c[7] = c[6];
		c[8] = c[1] / (2.0 * (1.0 + c[5]));
		c[11] = c[10];
	}
}

static void ud_mix(const double *f, const double *m, double vf, ud_t *t)
{
	double vm = 1.0 - vf;
	t->E1 = vf * f[0] + vm * m[0];
	t->n12 = vf * f[3] + vm * m[3];
	t->E2 = 1.0 / (vf / f[1] + vm / m[1]);
	t->G12 = 1.0 / (vf / f[6] + vm / m[6]);
	t->G23 = 1.0 / (vf / f[8] + vm / m[8]);
	t->n23 = t->E2 / (2.0 * t->G23) - 1.0;
	t->a1 = (vf * f[0] * f[9] + vm * m[0] * m[9]) / t->E1;
	t->a2 = vf * (f[10] + f[3] * f[9]) + vm * (m[10] + m[3] * m[9]) - t->n12 * t->a1;
}

/* tow constants in its own axes (1 along the fibers) */
static void ud_props(const ud_t *t, double *p)
{
	p[0] = t->E1; p[1] = t->E2; p[2] = t->E2;
	p[3] = t->n12; p[4] = t->n12; p[5] = t->n23;
	p[6] = t->G12; p[7] = t->G12; p[8] = t->G23;
	p[9] = t->a1; p[10] = t->a2; p[11] = t->a2;
}

/* tow constants in fabric axes: fill along 1, warp along 2 */
static void tow_in_fabric(const ud_t *t, int warp, double *p)
{
	if (!warp) {
		ud_props(t, p);
		return;
	}
	p[0] = t->E2; p[1] = t->E1; p[2] = t->E2;
	p[3] = t->n12 * t->E2 / t->E1; p[4] = t->n23; p[5] = t->n12;
	p[6] = t->G12; p[7] = t->G23; p[8] = t->G12;
	p[9] = t->a2; p[10] = t->a1; p[11] = t->a2;
}

/* In-plane by averaging the plane-stress stiffnesses of the regions (a laminate of fill, warp and
 * pocket), through the thickness by Reuss (moduli) and Voigt (Poisson ratios, alpha33). */
static void weave_mix(const double *fill, const double *warp, const double *pock, const double *bvf, double *c)
{
	const double *r[3] = { fill, warp, pock };
	double v[3] = { bvf[0], bvf[1], 1.0 - bvf[0] - bvf[1] };
	double a11 = 0.0, a22 = 0.0, a12 = 0.0, n1 = 0.0, n2 = 0.0, det;
	static const int reuss[] = { 2, 7, 8 };
	int i, k;
	c[4] = c[5] = c[6] = c[11] = 0.0;
	for (k = 0; k < 3; k++) {
		const double *q = r[k];
		double d = 1.0 - q[3] * q[3] * q[1] / q[0];
		double q11 = q[0] / d, q22 = q[1] / d, q12 = q[3] * q[1] / d;
		a11 += v[k] * q11; a22 += v[k] * q22; a12 += v[k] * q12;
		n1 += v[k] * (q11 * q[9] + q12 * q[10]);
		n2 += v[k] * (q12 * q[9] + q22 * q[10]);
		c[4] += v[k] * q[4]; c[5] += v[k] * q[5]; c[6] += v[k] * q[6]; c[11] += v[k] * q[11];
	}
	det = a11 * a22 - a12 * a12;
	c[0] = det / a22;
	c[1] = det / a11;
	c[3] = a12 / a22;
	c[9] = (a22 * n1 - a12 * n2) / det;
	c[10] = (a11 * n2 - a12 * n1) / det;
	for (i = 0; i < 3; i++) {
		int j = reuss[i];
		double s = 0.0;
		for (k = 0; k < 3; k++) s += v[k] / r[k][j];
		c[j] = 1.0 / s;
	}
}

/* composite constants of the undamaged material from fiber and matrix */
static void composite(int ncons, double fvf, const double *bvf, const double *f, const double *m, double *c)
{
	ud_t t;
	ud_mix(f, m, fvf, &t);
	if (ncons == 2) {
		ud_props(&t, c);
	} else {
		double fill[12], warp[12];
		tow_in_fabric(&t, 0, fill);
		tow_in_fabric(&t, 1, warp);
		weave_mix(fill, warp, m, bvf, c);
	}
}

/* ------------------------------------------------------------------ linear algebra */

/* Solves the symmetric positive definite system a x = b by Cholesky; 0 when a is not SPD. */
static int cholesky_solve(int n, double *a, double *b, double *x)
{
	double l[MAXP][MAXP];
	int i, j, k;
	for (i = 0; i < n; i++) {
		for (j = 0; j <= i; j++) {
			double s = a[i * n + j];
			for (k = 0; k < j; k++) s -= l[i][k] * l[j][k];
			if (i == j) {
				if (!(s > 0.0)) return 0;
				l[i][i] = sqrt(s);
			} else {
				l[i][j] = s / l[j][j];
			}
		}
	}
	for (i = 0; i < n; i++) {
		double s = b[i];
		for (k = 0; k < i; k++) s -= l[i][k] * x[k];
		x[i] = s / l[i][i];
	}
	for (i = n - 1; i >= 0; i--) {
		double s = x[i];
		for (k = i + 1; k < n; k++) s -= l[k][i] * x[k];
		x[i] = s / l[i][i];
	}
	return 1;
}

/* ------------------------------------------------------------------ in-situ fit */

typedef struct {
	int ncons, kind, iso;
	double fvf, bvf[2];
	double f0[12], m0[12], lam[12];
	int np, pc[MAXP], pi[MAXP];   /* parameter: constituent (0 fiber, 1 matrix), index */
	double ps[MAXP];              /* scale of a linear parameter, 0 for a log parameter */
	int nr, ri[MAXR];
	double rd[MAXR];              /* residual denominators */
} fit_t;

static void fit_apply(const fit_t *p, const double *z, double *f, double *m)
{
	int i;
	memcpy(f, p->f0, sizeof(p->f0));
	memcpy(m, p->m0, sizeof(p->m0));
	for (i = 0; i < p->np; i++) {
		double *c = p->pc[i] ? m : f;
		double x0 = (p->pc[i] ? p->m0 : p->f0)[p->pi[i]];
		c[p->pi[i]] = p->ps[i] > 0.0 ? x0 + p->ps[i] * z[i] : x0 * exp(z[i]);
	}
	apply_law(f, 0);
	apply_law(m, p->iso);
}

/* Constants the program accepts: positive moduli and the bounds of a positive-definite compliance
 * that its constants check applies, with a margin that survives the digits of the saved file. */
static int admissible(const double *c)
{
	double e1 = c[0], e2 = c[1], e3 = c[2], n12 = c[3], n13 = c[4], n23 = c[5];
	if (!(e1 > 0.0 && e2 > 0.0 && e3 > 0.0 && c[6] > 0.0 && c[7] > 0.0 && c[8] > 0.0)) return 0;
	if (n12 >= sqrt(e1 / e2) || n13 >= sqrt(e1 / e3) || n23 >= sqrt(e2 / e3)) return 0;
	return 1.0 - n12 * n12 * e2 / e1 - n13 * n13 * e3 / e1 - n23 * n23 * e3 / e2
		- 2.0 * n12 * n13 * n23 * e2 * e3 / (e1 * e1) > 1e-3;
}

/* relative residuals; the largest magnitude is returned (NaN where a constituent is not admissible) */
static double fit_resid(const fit_t *p, const double *z, double *r)
{
	double f[12], m[12], c[12], mx = 0.0;
	int i;
	fit_apply(p, z, f, m);
	if (!admissible(f) || !admissible(m)) return NAN;
	composite(p->ncons, p->fvf, p->bvf, f, m, c);
	for (i = 0; i < p->nr; i++) {
		r[i] = (c[p->ri[i]] - p->lam[p->ri[i]]) / p->rd[i];
		if (!isfinite(r[i])) return NAN;
		if (fabs(r[i]) > mx) mx = fabs(r[i]);
	}
	return mx;
}

/* A step that makes a constituent inadmissible holds the Poisson ratios it raises in that
 * constituent, so that the fit can go on along the bound; 0 when there is none to hold. */
static int hold_bound(const fit_t *p, const double *z, const double *d, int *held)
{
	double f[12], m[12];
	int j, n = 0;
	if (p->kind != 1) return 0;
	fit_apply(p, z, f, m);
	for (j = 0; j < p->np; j++)
		if (!held[j] && p->ps[j] > 0.0 && d[j] > 0.0 && !admissible(p->pc[j] ? m : f)) {
			held[j] = 1;
			n++;
		}
	return n;
}

static double sumsq(int n, const double *r)
{
	double s = 0.0;
	int i;
	for (i = 0; i < n; i++) s += r[i] * r[i];
	return s;
}

static void add_param(fit_t *p, int cons, int idx, double scale)
{
	p->pc[p->np] = cons;
	p->pi[p->np] = idx;
	p->ps[p->np] = scale;
	p->np++;
}

/* Sleeps ms milliseconds in short slices; 0 when a kill arrives meanwhile. */
static int pace(int ms)
{
	struct timespec ts = { 0, 10 * 1000000L };
	while (ms > 0) {
		if (__atomic_load_n(&g_kill, __ATOMIC_SEQ_CST)) return 0;
		nanosleep(&ts, NULL);
		ms -= 10;
	}
	return !__atomic_load_n(&g_kill, __ATOMIC_SEQ_CST);
}

static int fit_setup(fit_t *p)
{
	static const int uni_el[] = { 0, 1, 3, 6, 8 }, uni_th[] = { 9, 10 };
	static const int wv_el[] = { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, wv_th[] = { 9, 10, 11 };
	const int *ti;
	int nt, i;
	double amax = 0.0, tmax = 0.0;

	if (!(p->fvf > 0.0 && p->fvf < 1.0)) return 0;
	if (p->ncons == 3 && !(p->bvf[0] >= 0.0 && p->bvf[1] >= 0.0 && p->bvf[0] + p->bvf[1] <= 1.0)) return 0;
	for (i = 0; i < 12; i++)
		if (!isfinite(p->f0[i]) || !isfinite(p->m0[i]) || !isfinite(p->lam[i])) return 0;
	apply_law(p->f0, 0);
	apply_law(p->m0, p->iso);
	static const int moduli[] = { 0, 1, 6, 8 };
	for (i = 0; i < 4; i++)
		if (!(p->f0[moduli[i]] > 0.0 && p->m0[moduli[i]] > 0.0)) return 0;

	p->np = 0;
	if (p->kind == 1) {
		add_param(p, 0, 0, 0); add_param(p, 0, 1, 0); add_param(p, 0, 3, 0.1);
		add_param(p, 0, 5, 0.1); add_param(p, 0, 6, 0);
		add_param(p, 1, 0, 0); add_param(p, 1, 3, 0.1);
		if (!p->iso) {
			add_param(p, 1, 1, 0); add_param(p, 1, 5, 0.1); add_param(p, 1, 6, 0);
		}
		ti = p->ncons == 2 ? uni_el : wv_el;
		nt = p->ncons == 2 ? 5 : 9;
	} else {
		int idx[4] = { 9, 10, 9, 10 };
		for (i = 0; i < 4; i++) {
			double a = fabs((i < 2 ? p->f0 : p->m0)[idx[i]]);
			if (a > amax) amax = a;
		}
		if (amax <= 0.0) amax = 1e-6;
		for (i = 0; i < (p->iso ? 3 : 4); i++) {
			double a = fabs((i < 2 ? p->f0 : p->m0)[idx[i]]);
			add_param(p, i < 2 ? 0 : 1, idx[i], a > 0.1 * amax ? a : 0.1 * amax);
		}
		ti = p->ncons == 2 ? uni_th : wv_th;
		nt = p->ncons == 2 ? 2 : 3;
	}
	p->nr = 0;
	for (i = 0; i < nt; i++)
		if (fabs(p->lam[ti[i]]) > tmax) tmax = fabs(p->lam[ti[i]]);
	for (i = 0; i < nt; i++) {
		double t = p->lam[ti[i]];
		if (t == 0.0) continue;   /* a constant not given is not fitted */
		p->ri[p->nr] = ti[i];
		p->rd[p->nr] = (p->kind == 2 && fabs(t) < 0.1 * tmax) ? 0.1 * tmax : fabs(t);
		p->nr++;
	}
	return 1;
}

/*
 * Fits the fiber (fbr) and matrix (mtx) constants of kind 1 (elastic) or 2 (thermal) to the
 * lamina constants (lam). ncons 2: unidirectional at fiber fraction fvf; ncons 3: weave with
 * tow fraction fvf and fill/warp fractions bvf. mtxIso: the matrix is isotropic. The results
 * are written back into fbr and mtx. err0/err1: largest relative residual at start and end.
 */
int INSITU_FIT(int ncons, int kind, int mtxIso, double fvf, const double *bvf, double *fbr, double *mtx,
	const double *lam, double tol, int maxIter, double *err0, double *err1, int *iters)
{
	fit_t p;
	double z[MAXP] = { 0 }, zt[MAXP], r[MAXR], rt[MAXR], J[MAXR][MAXP];
	double A[MAXP * MAXP], g[MAXP], d[MAXP], lambda = -1.0, err, cost;
	int iter = 0, i, j, k, rc = FIT_OK, ms = 50;
	const char *env = getenv("INSITU_ITER_MS");
	if (env) ms = atoi(env);

	memset(&p, 0, sizeof(p));
	p.ncons = ncons; p.kind = kind; p.iso = mtxIso; p.fvf = fvf;
	if (bvf) { p.bvf[0] = bvf[0]; p.bvf[1] = bvf[1]; }
	memcpy(p.f0, fbr, sizeof(p.f0));
	memcpy(p.m0, mtx, sizeof(p.m0));
	memcpy(p.lam, lam, sizeof(p.lam));
	*err0 = *err1 = 0.0;
	*iters = 0;

	__atomic_store_n(&g_kill, 0, __ATOMIC_SEQ_CST);
	g_iter = 0;
	g_rnorm = 0.0;
	__atomic_store_n(&g_running, 1, __ATOMIC_SEQ_CST);
	g_started = 1;

	if (!fit_setup(&p)) { rc = FIT_BADINPUT; goto done; }
	if (p.nr == 0) goto done;
	err = fit_resid(&p, z, r);
	if (isnan(err)) { rc = FIT_BADINPUT; goto done; }
	*err0 = *err1 = err;
	cost = sumsq(p.nr, r);
	g_rnorm = err;

	while (err > tol && iter < maxIter) {
		if (!pace(ms)) { rc = FIT_KILLED; break; }
		/* forward-difference Jacobian (backward at the edge of the admissible constants) */
		for (j = 0; j < p.np; j++) {
			double h = 1e-7;
			memcpy(zt, z, sizeof(z));
			zt[j] += h;
			if (isnan(fit_resid(&p, zt, rt))) {
				h = -h;
				zt[j] = z[j] + h;
				if (isnan(fit_resid(&p, zt, rt))) { rc = FIT_NUMERIC; goto done; }
			}
			for (i = 0; i < p.nr; i++) J[i][j] = (rt[i] - r[i]) / h;
		}
		for (j = 0; j < p.np; j++) {
			g[j] = 0.0;
			for (i = 0; i < p.nr; i++) g[j] += J[i][j] * r[i];
			for (k = 0; k < p.np; k++) {
				double s = 0.0;
				for (i = 0; i < p.nr; i++) s += J[i][j] * J[i][k];
				A[j * p.np + k] = s;
			}
		}
		if (lambda < 0.0) {
			double dmax = 0.0;
			for (j = 0; j < p.np; j++) if (A[j * p.np + j] > dmax) dmax = A[j * p.np + j];
			lambda = 1e-3 * (dmax > 0.0 ? dmax : 1.0);
		}
		int accepted = 0, held[MAXP] = { 0 };
		for (k = 0; k < 30 && !accepted; k++) {
			double M[MAXP * MAXP], ng[MAXP], e;
			memcpy(M, A, sizeof(double) * p.np * p.np);
			for (j = 0; j < p.np; j++) { M[j * p.np + j] += lambda; ng[j] = -g[j]; }
			for (j = 0; j < p.np; j++) {
				if (!held[j]) continue;
				for (i = 0; i < p.np; i++) M[j * p.np + i] = M[i * p.np + j] = 0.0;
				M[j * p.np + j] = 1.0;
				ng[j] = 0.0;
			}
			if (cholesky_solve(p.np, M, ng, d)) {
				for (j = 0; j < p.np; j++) zt[j] = z[j] + d[j];
				e = fit_resid(&p, zt, rt);
				if (isnan(e) && hold_bound(&p, zt, d, held)) continue;
				if (!isnan(e) && sumsq(p.nr, rt) < cost) {
					memcpy(z, zt, sizeof(z));
					memcpy(r, rt, sizeof(r));
					cost = sumsq(p.nr, r);
					err = e;
					lambda = fmax(lambda / 3.0, 1e-15);
					accepted = 1;
					break;
				}
			}
			lambda *= 4.0;
		}
		if (!accepted) break;   /* no further decrease: the residual stays as it is */
		iter++;
		g_rnorm = err;
		g_iter = iter;
	}
	*err1 = err;
	*iters = iter;
	if (rc == FIT_OK) fit_apply(&p, z, fbr, mtx);
done:
	__atomic_store_n(&g_running, 0, __ATOMIC_SEQ_CST);
	return rc;
}

/* Progress of the running (or last) fit. 0: iter and rnorm are valid. */
int INSITU_STATUS(int *iter, double *rnorm)
{
	if (!g_started) return 1;
	*iter = g_iter;
	*rnorm = g_rnorm;
	return 0;
}

/* Asks a running fit to stop. 1: not stopped yet, ask again; 0: nothing is running. */
int INSITU_KILL(void)
{
	if (__atomic_load_n(&g_running, __ATOMIC_SEQ_CST)) {
		__atomic_store_n(&g_kill, 1, __ATOMIC_SEQ_CST);
		return 1;
	}
	return 0;
}

/* ------------------------------------------------------------------ damage states */

static void degrade(double *c, double deg)
{
	static const int moduli[] = { 0, 1, 2, 6, 7, 8 };
	int i;
	for (i = 0; i < 6; i++) c[moduli[i]] *= deg;
}

/*
 * One VAD block: 6x6 stress and strain amplification (column-major), then the thermal stress
 * and strain per kelvin, of a region r inside the composite c. voigt[i] tells whether
 * direction i (11 22 33 12 13 23) is iso-strain (Voigt) or iso-stress (Reuss).
 */
static void vad_block(double *v, const double *r, const double *c, const int *voigt)
{
	static const int mod[6] = { 0, 1, 2, 6, 7, 8 };
	int i;
	memset(v, 0, sizeof(double) * 84);
	for (i = 0; i < 6; i++) {
		double xr = r[mod[i]], xc = c[mod[i]];
		v[6 * i + i] = voigt[i] ? xr / xc : 1.0;
		v[36 + 6 * i + i] = voigt[i] ? 1.0 : xc / xr;
		if (i < 3) {
			if (voigt[i]) {
				v[72 + i] = xr * (c[9 + i] - r[9 + i]);
				v[78 + i] = c[9 + i];
			} else {
				v[78 + i] = r[9 + i];
			}
		}
	}
}

static void vad_identity(double *v, const double *c)
{
	int i;
	memset(v, 0, sizeof(double) * 84);
	for (i = 0; i < 6; i++) {
		v[6 * i + i] = 1.0;
		v[36 + 6 * i + i] = 1.0;
	}
	for (i = 0; i < 3; i++) v[78 + i] = c[9 + i];
}

static void tow_state(int dmg, const double *fbr, const double *mtx, double towfvf, double fdeg, double mdeg,
	double *f, double *m, double *tow)
{
	ud_t t;
	memcpy(f, fbr, 12 * sizeof(double));
	memcpy(m, mtx, 12 * sizeof(double));
	if (dmg >= 1) degrade(m, mdeg);
	if (dmg >= 2) degrade(f, fdeg);
	ud_mix(f, m, towfvf, &t);
	ud_props(&t, tow);
}

/*
 * Constants of one damage state: imp (matrix pocket 0 intact, 1 matrix failed), ifill and iwarp
 * (0 intact, 1 matrix failed, 2 fiber and matrix failed). Failed matrix moduli are multiplied by
 * mtxdeg, failed fiber moduli by fbrdeg.
 */
void WEAVE_DAMAGE_STATE(int *imp, int *ifill, int *iwarp, int *nharness, const double *bvf, const double *towfvf,
	const double *fbr, const double *mtx, const double *fbrdeg, const double *mtxdeg,
	double *comp, double *pock, double *fill, double *warp, double *fillFbr, double *fillMtx,
	double *warpFbr, double *warpMtx, double *compD, double *fillD, double *warpD, int *intg,
	const char *abqVersion, const char *tempPath, const char *sharedPath, int *statusflag, int *cellType)
{
	static const int fabric_voigt[6] = { 1, 1, 0, 1, 0, 0 };
	static const int tow_voigt[6] = { 1, 0, 0, 0, 0, 0 };
	double f[12], m[12], fillF[12], warpF[12];
	int i;
	(void)nharness; (void)intg; (void)abqVersion; (void)tempPath; (void)sharedPath; (void)cellType;

	*statusflag = 0;
	if (!(*towfvf > 0.0 && *towfvf < 1.0) || bvf[0] < 0.0 || bvf[1] < 0.0 || bvf[0] + bvf[1] > 1.0
		|| *imp < 0 || *imp > 1 || *ifill < 0 || *ifill > 2 || *iwarp < 0 || *iwarp > 2) {
		*statusflag = 1;
		return;
	}
	memcpy(f, fbr, sizeof(f));
	memcpy(m, mtx, sizeof(m));
	for (i = 0; i < 12; i++)
		if (!isfinite(f[i]) || !isfinite(m[i])) { *statusflag = 1; return; }
	if (!(f[0] > 0 && f[1] > 0 && f[6] > 0 && f[8] > 0 && m[0] > 0 && m[1] > 0 && m[6] > 0 && m[8] > 0)) {
		*statusflag = 1;
		return;
	}

	memcpy(pock, m, sizeof(m));
	if (*imp) degrade(pock, *mtxdeg);
	tow_state(*ifill, f, m, *towfvf, *fbrdeg, *mtxdeg, fillFbr, fillMtx, fill);
	tow_state(*iwarp, f, m, *towfvf, *fbrdeg, *mtxdeg, warpFbr, warpMtx, warp);
	{
		ud_t t;
		/* tows back into fabric axes */
		ud_mix(fillFbr, fillMtx, *towfvf, &t);
		tow_in_fabric(&t, 0, fillF);
		ud_mix(warpFbr, warpMtx, *towfvf, &t);
		tow_in_fabric(&t, 1, warpF);
	}
	weave_mix(fillF, warpF, pock, bvf, comp);

	vad_block(compD, pock, comp, fabric_voigt);
	vad_block(compD + 84, fillF, comp, fabric_voigt);
	vad_block(compD + 168, warpF, comp, fabric_voigt);
	vad_identity(compD + 252, comp);
	vad_block(fillD, fillFbr, fill, tow_voigt);
	vad_block(fillD + 84, fillMtx, fill, tow_voigt);
	vad_block(warpD, warpFbr, warp, tow_voigt);
	vad_block(warpD + 84, warpMtx, warp, tow_voigt);
	for (i = 0; i < 12; i++)
		if (!isfinite(comp[i])) { *statusflag = 2; return; }
}

/* The real solver's fatigue decomposition is not reproduced: the state is left as it is. */
void FAT_DCMP_PROPS(double *comp, double *pock, double *fill, double *warp, double *fillFbr, double *fillMtx,
	double *warpFbr, double *warpMtx, double *compD, double *fillD, double *warpD, int *state)
{
	(void)comp; (void)pock; (void)fill; (void)warp; (void)fillFbr; (void)fillMtx;
	(void)warpFbr; (void)warpMtx; (void)compD; (void)fillD; (void)warpD; (void)state;
}

/* ------------------------------------------------------------------ fatigue fit */

#define RGAS 8.314462618
#define KBOLTZ 1.380649e-23
#define HPLANCK 6.62607015e-34

/*
 * Kinetic fatigue law: damage grows at k [exp(-(Ub - gb s)/RT) - exp(-(Uh + gh s)/RT)] with
 * k = kB T / h, healing barrier and volume equal to breaking ones (no damage without stress),
 * and failure at damage Psi = 1: ln(N/f) = ln(Psi/k) + Ub/RT - ln(2 sinh(g s/RT)), s the stress
 * amplitude s_max (1 - R) / 2. Ub and g are fitted by Gauss-Newton/LM to log10 of the lives.
 * out: Ub, Uh, gamma breaking, gamma healing, Psi, k. err: largest |d log10 N| / log10 N.
 * Returns 0, or 2 when the points cannot be fitted.
 */
int INSITU_FATIGUE(int n, const double *s, const double *life, const double *f, const double *R,
	double temp, double *out, double *err0, double *err1, int *iters)
{
	double rt = RGAS * temp, k = KBOLTZ * temp / HPLANCK, smax = 0.0;
	double *x, *y, p0, q, sx = 0, sy = 0, sxx = 0, sxy = 0;
	int i, it = 0, distinct = 0;
	*err0 = *err1 = 0.0;
	*iters = 0;
	if (n < 1 || !(temp > 0.0)) return 2;
	x = malloc(sizeof(double) * n);
	y = malloc(sizeof(double) * n);
	for (i = 0; i < n; i++) {
		double a = fabs(s[i] * (1.0 - R[i]) / 2.0);
		if (!(a > 0.0) || !(life[i] > 0.0) || !(f[i] > 0.0)) { free(x); free(y); return 2; }
		if (a > smax) smax = a;
	}
	for (i = 0; i < n; i++) {
		x[i] = fabs(s[i] * (1.0 - R[i]) / 2.0) / smax;
		y[i] = log(life[i] / f[i]) - log(1.0 / k);   /* = Ub/RT - ln(2 sinh(g' x)) */
		if (fabs(x[i] - x[0]) > 1e-9) distinct = 1;
		sx += x[i]; sy += y[i]; sxx += x[i] * x[i]; sxy += x[i] * y[i];
	}
	/* start: for large arguments 2 sinh(u) ~ exp(u), a straight line in x */
	double slope = distinct ? (n * sxy - sx * sy) / (n * sxx - sx * sx) : 0.0;
	double gp = slope < 0.0 ? -slope : log(10.0) / 0.1;
	p0 = (sy + gp * sx) / n;
	q = log(gp);

	double lambda = 1e-3, cost = 0.0, e0 = 0.0;
#define FAT_RES(P0, Q, I) ((P0) - log(2.0 * sinh(exp(Q) * x[I])) - y[I])
	for (i = 0; i < n; i++) {
		double r = FAT_RES(p0, q, i);
		cost += r * r;
		double rel = fabs(r / log(10.0)) / fmax(1.0, log10(life[i]));
		if (rel > e0) e0 = rel;
	}
	*err0 = e0;
	for (it = 0; it < 200; it++) {
		double a11 = 0, a12 = 0, a22 = 0, g1 = 0, g2 = 0, g = exp(q);
		for (i = 0; i < n; i++) {
			double r = FAT_RES(p0, q, i);
			double j1 = 1.0, j2 = -g * x[i] / tanh(g * x[i]);
			a11 += j1 * j1; a12 += j1 * j2; a22 += j2 * j2;
			g1 += j1 * r; g2 += j2 * r;
		}
		int accepted = 0, tries;
		for (tries = 0; tries < 30; tries++) {
			double m11 = a11 + lambda, m22 = a22 + lambda, det = m11 * m22 - a12 * a12;
			double d1 = (-g1 * m22 + g2 * a12) / det, d2 = (-g2 * m11 + g1 * a12) / det;
			double c = 0.0;
			for (i = 0; i < n; i++) {
				double r = FAT_RES(p0 + d1, q + d2, i);
				c += r * r;
			}
			if (isfinite(c) && c < cost) {
				p0 += d1; q += d2;
				accepted = (cost - c) > 1e-12 * (1.0 + cost);
				cost = c;
				lambda = fmax(lambda / 3.0, 1e-15);
				break;
			}
			lambda *= 4.0;
		}
		if (!accepted) {
			if (tries < 30) it++;   /* the last, negligible step was taken */
			break;
		}
	}
	double e1 = 0.0;
	for (i = 0; i < n; i++) {
		double rel = fabs(FAT_RES(p0, q, i) / log(10.0)) / fmax(1.0, log10(life[i]));
		if (rel > e1) e1 = rel;
	}
#undef FAT_RES
	out[0] = p0 * rt;
	out[1] = out[0];
	out[2] = exp(q) * rt / smax;
	out[3] = out[2];
	out[4] = 1.0;
	out[5] = k;
	*err1 = e1;
	*iters = it;
	free(x);
	free(y);
	return isfinite(e1) ? 0 : 2;
}

/* ------------------------------------------------------------------ shear fit */

/*
 * Nonlinear in-plane shear curve. G0: slope of the first point; thr: stress of the last point
 * whose secant modulus is still within 1% of G0; above it the secant ratio G/G0 is fitted
 * linearly (m, b) and quadratically (c2) in the stress. Returns 0; 1 when the curve never leaves
 * the initial slope; 2 when there are too few usable points.
 */
int INSITU_SHEAR(int n, const double *sig, const double *eps, double *m, double *b, double *thr, double *c2)
{
	double *s, *e, g0;
	int i, j, cnt = 0, start = -1;
	s = malloc(sizeof(double) * (n > 0 ? n : 1));
	e = malloc(sizeof(double) * (n > 0 ? n : 1));
	for (i = 0; i < n; i++)
		if (eps[i] > 0.0 && sig[i] > 0.0) { s[cnt] = sig[i]; e[cnt] = eps[i]; cnt++; }
	for (i = 1; i < cnt; i++)   /* sort by strain */
		for (j = i; j > 0 && e[j] < e[j - 1]; j--) {
			double t = e[j]; e[j] = e[j - 1]; e[j - 1] = t;
			t = s[j]; s[j] = s[j - 1]; s[j - 1] = t;
		}
	if (cnt < 2) { free(s); free(e); return 2; }
	g0 = s[0] / e[0];
	for (i = 1; i < cnt; i++)
		if (s[i] / e[i] < 0.99 * g0) { start = i - 1; break; }
	if (start < 0) { free(s); free(e); return 1; }
	*thr = s[start];

	/* least squares of the secant ratio above the threshold */
	double S[5] = { 0 }, T[3] = { 0 }, sc = s[cnt - 1];
	int np = 0;
	for (i = start; i < cnt; i++) {
		double x = s[i] / sc, y = (s[i] / e[i]) / g0, p = 1.0;
		for (j = 0; j < 5; j++) { S[j] += p; if (j < 3) T[j] += p * y; p *= x; }
		np++;
	}
	double det = S[0] * S[2] - S[1] * S[1];
	*m = (S[0] * T[1] - S[1] * T[0]) / det;
	*b = (T[0] - *m * S[1]) / S[0];
	c2[0] = *b; c2[1] = *m; c2[2] = 0.0;
	if (np >= 3) {
		double a[9] = { S[0], S[1], S[2], S[1], S[2], S[3], S[2], S[3], S[4] }, x[3];
		if (cholesky_solve(3, a, T, x)) { c2[0] = x[0]; c2[1] = x[1]; c2[2] = x[2]; }
	}
	/* back from stresses scaled by the last one */
	*m /= sc;
	c2[1] /= sc;
	c2[2] /= sc * sc;
	free(s);
	free(e);
	return 0;
}
