#!/usr/bin/env python3
"""Stand-in for a GPS receiver on a serial port, which can't be had here.

Creates a pseudo-terminal with socat, linked at --port (default /tmp/ttyGPS0), and writes NMEA 0183
to it once a second: $GPGGA, $GPGSA, $GPGSV, $GPVTG and $GPRMC, CRLF-terminated, computed from the
position and UTC time given (moving at --speed km/h on --course degrees if asked). The sky is a
24-satellite constellation (6 planes at 55 degrees, 4 slots each) placed for that time; satellites
above 5 degrees are in view, those above 10 degrees (12 at most) are in the solution, and the DOPs
come from their geometry. Mono opens the pty only with build/libptymodem.so preloaded, which this
script builds (make) when it starts.
"""
import argparse, datetime, math, os, signal, subprocess, sys, time

WE, A, E2, ORBIT_R, ORBIT_T = 7.2921151467e-5, 6378137.0, 6.69437999014e-3, 26559700.0, 43082.0


def ecef(lat, lon, h):
    la, lo = math.radians(lat), math.radians(lon)
    n = A / math.sqrt(1 - E2 * math.sin(la) ** 2)
    return ((n + h) * math.cos(la) * math.cos(lo), (n + h) * math.cos(la) * math.sin(lo), (n * (1 - E2) + h) * math.sin(la))


def sky(lat, lon, h, t):
    """(prn, elevation, azimuth, unit east/north/up vector) of each satellite above 5 degrees."""
    ox, oy, oz = ecef(lat, lon, h)
    la, lo = math.radians(lat), math.radians(lon)
    out = []
    for plane in range(6):
        node = math.radians(plane * 60) - WE * t
        for slot in range(4):
            u = math.radians(slot * 90 + plane * 15) + 2 * math.pi * t / ORBIT_T
            inc = math.radians(55)
            sx = ORBIT_R * (math.cos(u) * math.cos(node) - math.sin(u) * math.cos(inc) * math.sin(node))
            sy = ORBIT_R * (math.cos(u) * math.sin(node) + math.sin(u) * math.cos(inc) * math.cos(node))
            sz = ORBIT_R * math.sin(u) * math.sin(inc)
            dx, dy, dz = sx - ox, sy - oy, sz - oz
            e = -math.sin(lo) * dx + math.cos(lo) * dy
            n = -math.sin(la) * math.cos(lo) * dx - math.sin(la) * math.sin(lo) * dy + math.cos(la) * dz
            up = math.cos(la) * math.cos(lo) * dx + math.cos(la) * math.sin(lo) * dy + math.sin(la) * dz
            rho = math.sqrt(e * e + n * n + up * up)
            el = math.degrees(math.asin(up / rho))
            if el > 5:
                out.append((plane * 4 + slot + 1, el, math.degrees(math.atan2(e, n)) % 360, (e / rho, n / rho, up / rho)))
    return out


def dops(used):
    """PDOP, HDOP, VDOP from the inverse of G'G, G's rows being (-east, -north, -up, 1)."""
    g = [(-v[0], -v[1], -v[2], 1.0) for _, _, _, v in used]
    m = [[sum(r[i] * r[j] for r in g) for j in range(4)] + [float(i == j) for j in range(4)] for i in range(4)]
    for c in range(4):
        p = max(range(c, 4), key=lambda r: abs(m[r][c]))
        m[c], m[p] = m[p], m[c]
        m[c] = [x / m[c][c] for x in m[c]]
        for r in range(4):
            if r != c:
                m[r] = [x - m[r][c] * y for x, y in zip(m[r], m[c])]
    q = [m[i][4 + i] for i in range(3)]
    return math.sqrt(sum(q)), math.sqrt(q[0] + q[1]), math.sqrt(q[2])


def dmm(value, width, hemi):
    total = round(abs(value) * 600000)  # units of 1e-4 minute
    return '%0*d%07.4f,%s' % (width, total // 600000, (total % 600000) / 10000.0, hemi[value < 0])


def sentence(body):
    cs = 0
    for ch in body:
        cs ^= ord(ch)
    return '$%s*%02X\r\n' % (body, cs)


def epoch(lat, lon, alt, geoid, utc, speed, course):
    sats = sky(lat, lon, alt + geoid, utc.timestamp())
    used = sorted(s for s in sats if s[1] > 10)
    used = sorted(sorted(used, key=lambda s: -s[1])[:12])
    pdop, hdop, vdop = dops(used) if len(used) >= 4 else (99.9, 99.9, 99.9)
    hms = utc.strftime('%H%M%S') + '.%02d' % (utc.microsecond // 10000)
    pos = dmm(lat, 2, 'NS') + ',' + dmm(lon, 3, 'EW')
    fix = len(used) >= 4
    out = [sentence('GPGGA,%s,%s,%d,%02d,%.1f,%.1f,M,%.1f,M,,' % (hms, pos, fix, len(used), hdop, alt, geoid)),
           sentence('GPGSA,A,%d,%s,%.1f,%.1f,%.1f' % (3 if fix else 1, ','.join(['%02d' % s[0] for s in used] + [''] * (12 - len(used))), pdop, hdop, vdop))]
    groups = max(1, (len(sats) + 3) // 4)
    for i in range(groups):
        part = ''.join(',%02d,%02d,%03d,%02d' % (p, round(el), round(az), round(30 + 20 * math.sin(math.radians(el)))) for p, el, az, _ in sats[i * 4:i * 4 + 4])
        out.append(sentence('GPGSV,%d,%d,%02d%s' % (groups, i + 1, len(sats), part)))
    out.append(sentence('GPVTG,%.1f,T,,M,%.2f,N,%.2f,K,A' % (course, speed / 1.852, speed)))
    out.append(sentence('GPRMC,%s,%s,%s,%.2f,%.1f,%s,,,A' % (hms, 'A' if fix else 'V', pos, speed / 1.852, course, utc.strftime('%d%m%y'))))
    return ''.join(out)


def main():
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument('--port', default='/tmp/ttyGPS0', help='path of the pty link the program opens')
    ap.add_argument('--lat', type=float, default=48.1173)
    ap.add_argument('--lon', type=float, default=11.51667)
    ap.add_argument('--alt', type=float, default=545.4, help='metres above mean sea level')
    ap.add_argument('--geoid', type=float, default=46.9, help='geoid separation, metres')
    ap.add_argument('--time', help='UTC start, e.g. 2026-12-14T12:35:19 (default: now)')
    ap.add_argument('--speed', type=float, default=0.0, help='km/h')
    ap.add_argument('--course', type=float, default=0.0, help='degrees from north')
    a = ap.parse_args()
    start = datetime.datetime.fromisoformat(a.time) if a.time else datetime.datetime.utcnow()
    subprocess.run(['make', '-s', '-C', os.path.dirname(os.path.abspath(__file__))], check=True)
    socat = subprocess.Popen(['socat', '-', 'PTY,link=%s,raw,echo=0' % a.port], stdin=subprocess.PIPE, stdout=subprocess.DEVNULL)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    t0 = time.monotonic()
    try:
        while socat.poll() is None:
            dt = time.monotonic() - t0
            d = a.speed / 3.6 * dt  # metres travelled
            lat = a.lat + math.degrees(d * math.cos(math.radians(a.course)) / 6371000.0)
            lon = a.lon + math.degrees(d * math.sin(math.radians(a.course)) / (6371000.0 * math.cos(math.radians(lat))))
            socat.stdin.write(epoch(lat, lon, a.alt, a.geoid, start + datetime.timedelta(seconds=dt), a.speed, a.course).encode('ascii'))
            socat.stdin.flush()
            time.sleep(1 - (time.monotonic() - t0) % 1)
    except BrokenPipeError:
        pass
    finally:
        socat.terminate()
        socat.wait()


if __name__ == '__main__':
    main()
