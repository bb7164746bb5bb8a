// Stand-in for the Ixtevio engine library (IxtevioC): Vector2d and Quaterniond math.
// Not the engine: plain double-precision arithmetic on the structs the binding passes by pointer.
// Quaternions are (x, y, z, w) with w the scalar part; rotation angles are in degrees, as in the
// engine; rotateXYZ is X * Y * Z and rotateZYX is Z * Y * X; a matrix is three rows of four
// (column vectors: row_i.w is the translation, zero for a rotation).
#include "ixtevio.h"

#include <cmath>

struct Vector2d { double x, y; };
struct Vector3d { double x, y, z; };
struct Vector4d { double x, y, z, w; };
struct Quaterniond { double x, y, z, w; };

static const double Deg2Rad = M_PI / 180.0;

/*****************************************************************************\
 *
 * Vector2d
 *
\*****************************************************************************/

TS_API Vector2d *tsVector2d_neg(Vector2d *ret, const Vector2d *v) { *ret = { -v->x, -v->y }; return ret; }
TS_API Vector2d *tsVector2d_mul1(Vector2d *ret, const Vector2d *v0, double v1) { *ret = { v0->x * v1, v0->y * v1 }; return ret; }
TS_API Vector2d *tsVector2d_div1(Vector2d *ret, const Vector2d *v0, double v1) { *ret = { v0->x / v1, v0->y / v1 }; return ret; }
TS_API Vector2d *tsVector2d_add1(Vector2d *ret, const Vector2d *v0, double v1) { *ret = { v0->x + v1, v0->y + v1 }; return ret; }
TS_API Vector2d *tsVector2d_sub1(Vector2d *ret, const Vector2d *v0, double v1) { *ret = { v0->x - v1, v0->y - v1 }; return ret; }
TS_API Vector2d *tsVector2d_mul(Vector2d *ret, const Vector2d *v0, const Vector2d *v1) { *ret = { v0->x * v1->x, v0->y * v1->y }; return ret; }
TS_API Vector2d *tsVector2d_div(Vector2d *ret, const Vector2d *v0, const Vector2d *v1) { *ret = { v0->x / v1->x, v0->y / v1->y }; return ret; }
TS_API Vector2d *tsVector2d_add(Vector2d *ret, const Vector2d *v0, const Vector2d *v1) { *ret = { v0->x + v1->x, v0->y + v1->y }; return ret; }
TS_API Vector2d *tsVector2d_sub(Vector2d *ret, const Vector2d *v0, const Vector2d *v1) { *ret = { v0->x - v1->x, v0->y - v1->y }; return ret; }
TS_API Vector2d *tsVector2d_min(Vector2d *ret, const Vector2d *v0, const Vector2d *v1) { *ret = { std::fmin(v0->x, v1->x), std::fmin(v0->y, v1->y) }; return ret; }
TS_API Vector2d *tsVector2d_max(Vector2d *ret, const Vector2d *v0, const Vector2d *v1) { *ret = { std::fmax(v0->x, v1->x), std::fmax(v0->y, v1->y) }; return ret; }

static double clamp(double v, double v0, double v1) { return (v < v0) ? v0 : (v > v1) ? v1 : v; }
TS_API Vector2d *tsVector2d_clamp(Vector2d *ret, const Vector2d *v, const Vector2d *v0, const Vector2d *v1) {
	*ret = { clamp(v->x, v0->x, v1->x), clamp(v->y, v0->y, v1->y) };
	return ret;
}
TS_API Vector2d *tsVector2d_saturate(Vector2d *ret, const Vector2d *v) { *ret = { clamp(v->x, 0.0, 1.0), clamp(v->y, 0.0, 1.0) }; return ret; }
TS_API Vector2d *tsVector2d_abs(Vector2d *ret, const Vector2d *v) { *ret = { std::fabs(v->x), std::fabs(v->y) }; return ret; }

TS_API double tsVector2d_dot(const Vector2d *v0, const Vector2d *v1) { return v0->x * v1->x + v0->y * v1->y; }
TS_API double tsVector2d_cross(const Vector2d *v0, const Vector2d *v1) { return v0->x * v1->y - v0->y * v1->x; }
TS_API double tsVector2d_length(const Vector2d *v) { return std::sqrt(v->x * v->x + v->y * v->y); }

// a zero vector has no direction: it stays zero
TS_API Vector2d *tsVector2d_normalize(Vector2d *ret, const Vector2d *v) {
	double length = tsVector2d_length(v);
	*ret = (length > 0.0) ? Vector2d { v->x / length, v->y / length } : Vector2d { 0.0, 0.0 };
	return ret;
}
TS_API Vector2d *tsVector2d_lerp(Vector2d *ret, const Vector2d *v0, const Vector2d *v1, double k) {
	*ret = { v0->x + (v1->x - v0->x) * k, v0->y + (v1->y - v0->y) * k };
	return ret;
}

/*****************************************************************************\
 *
 * Quaterniond
 *
\*****************************************************************************/

static Quaterniond mul(const Quaterniond &q0, const Quaterniond &q1) {
	return {
		q0.w * q1.x + q0.x * q1.w + q0.y * q1.z - q0.z * q1.y,
		q0.w * q1.y - q0.x * q1.z + q0.y * q1.w + q0.z * q1.x,
		q0.w * q1.z + q0.x * q1.y - q0.y * q1.x + q0.z * q1.w,
		q0.w * q1.w - q0.x * q1.x - q0.y * q1.y - q0.z * q1.z,
	};
}
static Quaterniond axis_angle(double x, double y, double z, double angle) {
	double s = std::sin(angle * Deg2Rad * 0.5);
	return { x * s, y * s, z * s, std::cos(angle * Deg2Rad * 0.5) };
}
static double dot(const Quaterniond &q0, const Quaterniond &q1) { return q0.x * q1.x + q0.y * q1.y + q0.z * q1.z + q0.w * q1.w; }
static Quaterniond scale(const Quaterniond &q, double k) { return { q.x * k, q.y * k, q.z * k, q.w * k }; }
static Quaterniond normalize(const Quaterniond &q) {
	double length = std::sqrt(dot(q, q));
	return (length > 0.0) ? scale(q, 1.0 / length) : Quaterniond { 0.0, 0.0, 0.0, 0.0 };
}

// the rotation matrix of a quaternion (of any length) and back
TS_API void tsQuaterniond_get(const Quaterniond *q, Vector4d *row_0, Vector4d *row_1, Vector4d *row_2) {
	double length2 = dot(*q, *q);
	double s = (length2 > 0.0) ? 2.0 / length2 : 0.0;
	double xx = q->x * q->x * s, yy = q->y * q->y * s, zz = q->z * q->z * s;
	double xy = q->x * q->y * s, xz = q->x * q->z * s, yz = q->y * q->z * s;
	double xw = q->x * q->w * s, yw = q->y * q->w * s, zw = q->z * q->w * s;
	*row_0 = { 1.0 - yy - zz, xy - zw, xz + yw, 0.0 };
	*row_1 = { xy + zw, 1.0 - xx - zz, yz - xw, 0.0 };
	*row_2 = { xz - yw, yz + xw, 1.0 - xx - yy, 0.0 };
}
TS_API void tsQuaterniond_set(Quaterniond *q, const Vector4d *row_0, const Vector4d *row_1, const Vector4d *row_2) {
	double m00 = row_0->x, m01 = row_0->y, m02 = row_0->z;
	double m10 = row_1->x, m11 = row_1->y, m12 = row_1->z;
	double m20 = row_2->x, m21 = row_2->y, m22 = row_2->z;
	double trace = m00 + m11 + m22;
	if(trace > 0.0) {
		double s = std::sqrt(trace + 1.0) * 2.0;
		*q = { (m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, s * 0.25 };
	} else if(m00 > m11 && m00 > m22) {
		double s = std::sqrt(1.0 + m00 - m11 - m22) * 2.0;
		*q = { s * 0.25, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s };
	} else if(m11 > m22) {
		double s = std::sqrt(1.0 + m11 - m00 - m22) * 2.0;
		*q = { (m01 + m10) / s, s * 0.25, (m12 + m21) / s, (m02 - m20) / s };
	} else {
		double s = std::sqrt(1.0 + m22 - m00 - m11) * 2.0;
		*q = { (m02 + m20) / s, (m12 + m21) / s, s * 0.25, (m10 - m01) / s };
	}
}

// rotations, angles in degrees
TS_API Quaterniond *tsQuaterniond_rotateX(Quaterniond *ret, double angle) { *ret = axis_angle(1.0, 0.0, 0.0, angle); return ret; }
TS_API Quaterniond *tsQuaterniond_rotateY(Quaterniond *ret, double angle) { *ret = axis_angle(0.0, 1.0, 0.0, angle); return ret; }
TS_API Quaterniond *tsQuaterniond_rotateZ(Quaterniond *ret, double angle) { *ret = axis_angle(0.0, 0.0, 1.0, angle); return ret; }
TS_API Quaterniond *tsQuaterniond_rotateXYZ(Quaterniond *ret, const Vector3d *angles) {
	*ret = mul(mul(axis_angle(1.0, 0.0, 0.0, angles->x), axis_angle(0.0, 1.0, 0.0, angles->y)), axis_angle(0.0, 0.0, 1.0, angles->z));
	return ret;
}
TS_API Quaterniond *tsQuaterniond_rotateZYX(Quaterniond *ret, const Vector3d *angles) {
	*ret = mul(mul(axis_angle(0.0, 0.0, 1.0, angles->z), axis_angle(0.0, 1.0, 0.0, angles->y)), axis_angle(1.0, 0.0, 0.0, angles->x));
	return ret;
}
TS_API Quaterniond *tsQuaterniond_rotate(Quaterniond *ret, const Vector3d *axis, double angle) {
	double length = std::sqrt(axis->x * axis->x + axis->y * axis->y + axis->z * axis->z);
	if(length > 0.0) *ret = axis_angle(axis->x / length, axis->y / length, axis->z / length, angle);
	else *ret = { 0.0, 0.0, 0.0, 1.0 };
	return ret;
}

// q * v rotates v by q: q * (v, 0) * conjugate(q)
TS_API Vector3d *tsQuaterniond_mul3(Vector3d *ret, const Quaterniond *q, const Vector3d *v) {
	Quaterniond r = mul(mul(*q, Quaterniond { v->x, v->y, v->z, 0.0 }), Quaterniond { -q->x, -q->y, -q->z, q->w });
	*ret = { r.x, r.y, r.z };
	return ret;
}
// v * q rotates v by the inverse rotation: conjugate(q) * (v, 0) * q
static Vector3d mul3t(const Vector3d &v, const Quaterniond &q) {
	Quaterniond r = mul(mul(Quaterniond { -q.x, -q.y, -q.z, q.w }, Quaterniond { v.x, v.y, v.z, 0.0 }), q);
	return { r.x, r.y, r.z };
}
TS_API Vector3d *tsQuaterniond_mul3t(Vector3d *ret, const Vector3d *v, const Quaterniond *q) { *ret = mul3t(*v, *q); return ret; }
// a Vector2d is rotated as (x, y, 0), a Vector4d as its (x, y, z), keeping its w
TS_API Vector2d *tsQuaterniond_mul2(Vector2d *ret, const Quaterniond *q, const Vector2d *v) {
	Vector3d r, v3 = { v->x, v->y, 0.0 };
	tsQuaterniond_mul3(&r, q, &v3);
	*ret = { r.x, r.y };
	return ret;
}
TS_API Vector4d *tsQuaterniond_mul4(Vector4d *ret, const Quaterniond *q, const Vector4d *v) {
	Vector3d r, v3 = { v->x, v->y, v->z };
	tsQuaterniond_mul3(&r, q, &v3);
	*ret = { r.x, r.y, r.z, v->w };
	return ret;
}
TS_API Vector2d *tsQuaterniond_mul2t(Vector2d *ret, const Vector2d *v, const Quaterniond *q) {
	Vector3d r = mul3t(Vector3d { v->x, v->y, 0.0 }, *q);
	*ret = { r.x, r.y };
	return ret;
}
TS_API Vector4d *tsQuaterniond_mul4t(Vector4d *ret, const Vector4d *v, const Quaterniond *q) {
	Vector3d r = mul3t(Vector3d { v->x, v->y, v->z }, *q);
	*ret = { r.x, r.y, r.z, v->w };
	return ret;
}
TS_API Quaterniond *tsQuaterniond_mul1(Quaterniond *ret, const Quaterniond *q, double v) { *ret = scale(*q, v); return ret; }
TS_API Quaterniond *tsQuaterniond_mul(Quaterniond *ret, const Quaterniond *q0, const Quaterniond *q1) { *ret = mul(*q0, *q1); return ret; }

TS_API Quaterniond *tsQuaterniond_normalize(Quaterniond *ret, const Quaterniond *q) { *ret = normalize(*q); return ret; }

// the conjugate over the squared length; a zero quaternion stays zero
TS_API Quaterniond *tsQuaterniond_inverse(Quaterniond *ret, const Quaterniond *q) {
	double length2 = dot(*q, *q);
	double k = (length2 > 0.0) ? 1.0 / length2 : 0.0;
	*ret = { -q->x * k, -q->y * k, -q->z * k, q->w * k };
	return ret;
}

// the components lerped along the shorter arc and normalized
TS_API Quaterniond *tsQuaterniond_lerp(Quaterniond *ret, const Quaterniond *q0, const Quaterniond *q1, double k) {
	Quaterniond q = (dot(*q0, *q1) < 0.0) ? scale(*q1, -1.0) : *q1;
	*ret = normalize(Quaterniond { q0->x + (q.x - q0->x) * k, q0->y + (q.y - q0->y) * k, q0->z + (q.z - q0->z) * k, q0->w + (q.w - q0->w) * k });
	return ret;
}

// along the shorter arc; nearly equal quaternions are lerped and normalized
TS_API Quaterniond *tsQuaterniond_slerp(Quaterniond *ret, const Quaterniond *q0, const Quaterniond *q1, double k) {
	Quaterniond q = *q1;
	double c = dot(*q0, q);
	if(c < 0.0) { q = scale(q, -1.0); c = -c; }
	double k0 = 1.0 - k, k1 = k;
	if(c < 1.0 - 1e-9) {
		double angle = std::acos(c);
		double is = 1.0 / std::sin(angle);
		k0 = std::sin(angle * k0) * is;
		k1 = std::sin(angle * k1) * is;
	}
	Quaterniond r = { q0->x * k0 + q.x * k1, q0->y * k0 + q.y * k1, q0->z * k0 + q.z * k1, q0->w * k0 + q.w * k1 };
	*ret = (c < 1.0 - 1e-9) ? r : normalize(r);
	return ret;
}
