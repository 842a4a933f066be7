/*
 * Models a Thumb routine of the ARM9 guest on a RecompContext, mirroring guest registers, flags,
 * stack memory and cycle costs, and calling other guest routines through Funcs. It saves R4–R7 and
 * LR, opens a 548-byte frame, queries FUN_02032D04 three times on a block built from the incoming
 * R0, and checks the first result against what FUN_020620FC returns. One set of checks fills a
 * buffer at SP+36 or SP+292 and returns whatever FUN_020A5B64 gives. Otherwise it looks up an
 * object with FUN_0203611C and picks one of several actions through a byte table before returning
 * 0. After each call, if Recomp is unwinding and TryResumeAt refuses the address, the method
 * returns at once; a later entry with a pending resume jumps straight to the matching label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
  public static partial class Original {
  /// <summary>
  /// Takes its guest argument in ctx.R0 and leaves its result in ctx.R0, the same way the routines
  /// it calls do.
  /// </summary>
  public static void FUN_0203A1C4(RecompContext ctx) {
    Recomp.NoteEntry(0x0203A1C4u);
    // ep is the caller's return address with the Thumb bit cleared; the epilogue compares the
    // popped return address against it to tell a plain return from a changed one.
    uint ep = ctx.R14 & 0xFFFFFFFEu;
    // On a resumed entry, each TakePendingResume test matches one address after a call or branch
    // and jumps there, skipping the prologue, so the frame set up on the earlier entry is used as
    // it stands.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0203A1D0u)) goto L0;
        if (Recomp.TakePendingResume(0x0203A1E2u)) goto L1;
        if (Recomp.TakePendingResume(0x0203A1ECu)) goto L2;
        if (Recomp.TakePendingResume(0x0203A1F8u)) goto L3;
        if (Recomp.TakePendingResume(0x0203A204u)) goto L4;
        if (Recomp.TakePendingResume(0x0203A206u)) goto L5;
        if (Recomp.TakePendingResume(0x0203A20Cu)) goto L6;
        if (Recomp.TakePendingResume(0x0203A226u)) goto L7;
        if (Recomp.TakePendingResume(0x0203A230u)) goto L8;
        if (Recomp.TakePendingResume(0x0203A236u)) goto L9;
        if (Recomp.TakePendingResume(0x0203A240u)) goto L10;
        if (Recomp.TakePendingResume(0x0203A246u)) goto L11;
        if (Recomp.TakePendingResume(0x0203A25Au)) goto L12;
        if (Recomp.TakePendingResume(0x0203A266u)) goto L13;
        if (Recomp.TakePendingResume(0x0203A26Au)) goto L14;
        if (Recomp.TakePendingResume(0x0203A276u)) goto L15;
        if (Recomp.TakePendingResume(0x0203A284u)) goto L16;
        if (Recomp.TakePendingResume(0x0203A28Au)) goto L17;
        if (Recomp.TakePendingResume(0x0203A292u)) goto L18;
        if (Recomp.TakePendingResume(0x0203A296u)) goto L19;
        if (Recomp.TakePendingResume(0x0203A29Au)) goto L20;
        if (Recomp.TakePendingResume(0x0203A29Cu)) goto L21;
        if (Recomp.TakePendingResume(0x0203A2B4u)) goto L22;
        if (Recomp.TakePendingResume(0x0203A2D0u)) goto L23;
        if (Recomp.TakePendingResume(0x0203A2D8u)) goto L24;
        if (Recomp.TakePendingResume(0x0203A2E0u)) goto L25;
        if (Recomp.TakePendingResume(0x0203A2E8u)) goto L26;
        if (Recomp.TakePendingResume(0x0203A2ECu)) goto L27;
        if (Recomp.TakePendingResume(0x0203A2F6u)) goto L28;
        if (Recomp.TakePendingResume(0x0203A2F8u)) goto L29;
        if (Recomp.TakePendingResume(0x0203A304u)) goto L30;
        if (Recomp.TakePendingResume(0x0203A30Cu)) goto L31;
        if (Recomp.TakePendingResume(0x0203A30Eu)) goto L32;
    }
    // Each block adds its fetch cost to Cycles; once Cycles reaches NextEvent, due events are
    // handled before any guest state changes.
    Cycles += CPUTiming.FetchCycles(0x0203A1C0u, 6, true);
    Recomp.NoteBlock(ctx, 0x0203A1C4u);
    if (Cycles >= NextEvent)
      Recomp.HandleEvents(ctx, 0x0203A1C4u);
    // Push of R4–R7 and LR: the five words go upward from SP-20, so the epilogue's five reads from
    // the restored SP get them back in the same order.
    uint eq = ctx.R13;
    uint r = eq - 20;
    Write32(r, ctx.R4);
    Write32(r + 4, ctx.R5);
    Write32(r + 8, ctx.R6);
    Write32(r + 12, ctx.R7);
    Write32(r + 16, ctx.R14);
    // Sequential stores cost less than separate ones, so that saving is taken back out of Cycles.
    Cycles -= CPUTiming.SequentialSaving(r, 5, true);
    ctx.R13 = eq - 20;
    // The frame is 548 bytes in total (508 + 40) below the saved registers; the epilogue adds the
    // same two amounts back before popping.
    ctx.R13 = ctx.R13 - 508;
    ctx.R13 = ctx.R13 - 40;
    // Adding zero copies R0 into R4 and sets N and Z from it, with C and V both cleared, as a
    // flag-setting move does.
    uint et = ctx.R0;
    uint eu = 0;
    uint ev = et + eu;
    ctx.N = (int)ev < 0;
    ctx.Z = ev == 0;
    ctx.C = ev < et;
    ctx.V = (int)((et ^ ev) & (eu ^ ev)) < 0;
    ctx.R4 = ev;
    Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
    // LR gets the return point with bit 0 set to mark Thumb state, and
    // PushActiveCall/PopActiveCall bracket the call.
    ctx.R14 = 0x0203A1D1u;
    Recomp.PushActiveCall(0x0203A1D0u);
    Funcs.FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A1D0u)) {
      return;
    }
    L0:;
    Cycles += CPUTiming.FetchCycles(0x0203A1C0u, 8, true) + CPUTiming.FetchCycles(0x0203A1E0u, 1, true);
    // Four words are stored from SP+20: the R0 returned by FUN_020A532C at SP+20 and SP+28, and
    // the entry R0 (kept in R4) at SP+24 and SP+32. R5 keeps SP+20 as the block address for the
    // next three calls.
    ctx.R5 = ctx.R13 + 20;
    Write32(ctx.R13 + 28, ctx.R0);
    Write32(ctx.R13 + 20, ctx.R0);
    uint ew = ctx.R5;
    uint ex = 0;
    uint ey = ew + ex;
    ctx.C = ey < ew;
    ctx.V = (int)((ew ^ ey) & (ex ^ ey)) < 0;
    ctx.R0 = ey;
    uint ez = 0;
    ctx.N = (int)ez < 0;
    ctx.Z = ez == 0;
    ctx.R1 = ez;
    Write32(ctx.R13 + 32, ctx.R4);
    Write32(ctx.R13 + 24, ctx.R4);
    Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
    ctx.R14 = 0x0203A1E3u;
    Recomp.PushActiveCall(0x0203A1E2u);
    Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A1E2u)) {
      return;
    }
    L1:;
    Cycles += CPUTiming.FetchCycles(0x0203A1E0u, 5, true);
    // FUN_02032D04 is called on the same block with R1 = 0, 1 and 2 in turn, and the three results
    // end up in R6, R4 and R5.
    ctx.R6 = ctx.R0;
    uint fa = ctx.R5;
    uint fb = 0;
    uint fc = fa + fb;
    ctx.C = fc < fa;
    ctx.V = (int)((fa ^ fc) & (fb ^ fc)) < 0;
    ctx.R0 = fc;
    uint fd = 0x00000001u;
    ctx.N = (int)fd < 0;
    ctx.Z = fd == 0;
    ctx.R1 = fd;
    Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
    ctx.R14 = 0x0203A1EDu;
    Recomp.PushActiveCall(0x0203A1ECu);
    Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A1ECu)) {
      return;
    }
    L2:;
    Cycles += CPUTiming.FetchCycles(0x0203A1E0u, 6, true);
    ctx.R4 = ctx.R0;
    uint fe = ctx.R5;
    uint ff = 0x00000000u;
    uint fg = fe + ff;
    ctx.C = fg < fe;
    ctx.V = (int)((fe ^ fg) & (ff ^ fg)) < 0;
    ctx.R0 = fg;
    ctx.R7 = 0x00000002u;
    uint fh = 0x00000002u;
    ctx.N = (int)fh < 0;
    ctx.Z = fh == 0;
    ctx.R1 = fh;
    Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
    ctx.R14 = 0x0203A1F9u;
    Recomp.PushActiveCall(0x0203A1F8u);
    Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A1F8u)) {
      return;
    }
    L3:;
    Cycles += CPUTiming.FetchCycles(0x0203A1E0u, 4, true);
    ctx.R5 = ctx.R0;
    // R7 - 3 gives 2 - 3 = 0xFFFFFFFF, so the compare asks whether the first result is -1; only
    // then is R6 replaced by what FUN_020620FC returns.
    ctx.R0 = ctx.R7 - 0x3;
    uint fi = ctx.R6;
    uint fj = ctx.R0;
    uint fk = fi - fj;
    ctx.N = (int)fk < 0;
    ctx.Z = fk == 0;
    ctx.C = fi >= fj;
    ctx.V = (int)((fi ^ fj) & (fi ^ fk)) < 0;
    if (!ctx.Z) {
      Cycles += CPUTiming.JumpCycles(0x0203A206u, true);
      goto L5;
    }
    Cycles += CPUTiming.FetchCycles(0x0203A200u, 2, true);
    Cycles += CPUTiming.JumpCycles(0x020620FCu, true);
    ctx.R14 = 0x0203A205u;
    Recomp.PushActiveCall(0x0203A204u);
    Funcs.FUN_020620FC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A204u)) {
      return;
    }
    L4:;
    Cycles += CPUTiming.FetchCycles(0x0203A200u, 1, true);
    ctx.R6 = ctx.R0;
    L5:;
    Cycles += CPUTiming.FetchCycles(0x0203A200u, 3, true);
    uint fl = ctx.R6;
    uint fm = 0;
    uint fn = fl + fm;
    ctx.N = (int)fn < 0;
    ctx.Z = fn == 0;
    ctx.C = fn < fl;
    ctx.V = (int)((fl ^ fn) & (fm ^ fn)) < 0;
    ctx.R0 = fn;
    // The first result, or its replacement, goes to FUN_0207654C as R0.
    Cycles += CPUTiming.JumpCycles(0x0207654Cu, true);
    ctx.R14 = 0x0203A20Du;
    Recomp.PushActiveCall(0x0203A20Cu);
    Funcs.FUN_0207654C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A20Cu)) {
      return;
    }
    L6:;
    Cycles += CPUTiming.FetchCycles(0x0203A200u, 10, true);
    // The 32-bit result is split into halfwords at SP+8 (low) and SP+10 (high), with copies at
    // SP+12 and SP+14. R7 keeps SP+8 as the base for these and for the halfword at SP+16 read
    // later.
    ctx.R7 = ctx.R13 + 8;
    Write16(ctx.R7, (ushort)ctx.R0);
    ctx.R0 = ctx.R0 >> 16;
    Write16(ctx.R7 + 2, (ushort)ctx.R0);
    ctx.R0 = Halfword(ctx.R7);
    uint fo = ctx.R4;
    uint fp = 0;
    uint fq = fo - fp;
    ctx.N = (int)fq < 0;
    ctx.Z = fq == 0;
    ctx.V = (int)((fo ^ fp) & (fo ^ fq)) < 0;
    Write16(ctx.R7 + 4, (ushort)ctx.R0);
    ctx.R0 = Halfword(ctx.R7 + 2);
    Write16(ctx.R7 + 6, (ushort)ctx.R0);
    // Signed tests on the second result R4: zero or negative goes to L7. Above zero, it goes to
    // L11 only when R4 is at most the high halfword, and otherwise falls into L7. For example, a
    // high half of 4 sends R4 = 3 to L11 and R4 = 5 to L7.
    var branch0 = ctx.Z || (ctx.N != ctx.V);
    if (branch0) {
      Cycles += CPUTiming.JumpCycles(0x0203A226u, true);
    } else {
      Cycles += CPUTiming.FetchCycles(0x0203A220u, 3, true);
      ctx.R0 = Halfword(ctx.R7 + 6);
      uint fr = ctx.R4;
      uint fs = ctx.R0;
      uint ft = fr - fs;
      ctx.N = (int)ft < 0;
      ctx.Z = ft == 0;
      ctx.V = (int)((fr ^ fs) & (fr ^ ft)) < 0;
      var branch1 = ctx.Z || (ctx.N != ctx.V);
      if (branch1) {
        Cycles += CPUTiming.JumpCycles(0x0203A246u, true);
        goto L11;
      }
    }
    L7:;
    Cycles += CPUTiming.FetchCycles(0x0203A220u, 5, true);
    // Buffer path: a buffer at SP+36 goes to FUN_0200FD34 with a fixed address in R1, then to
    // FUN_0200FD20. That result plus the buffer address is the R0 for FUN_0200FBC4, with another
    // fixed address in R1 and R4 in R2.
    ctx.R5 = ctx.R13 + 36;
    Cycles += CPUTiming.ReadWordCycles(0x0203A314u);
    ctx.R1 = 0x020FC25Bu;
    uint fu = ctx.R5;
    uint fv = 0;
    uint fw = fu + fv;
    ctx.N = (int)fw < 0;
    ctx.Z = fw == 0;
    ctx.C = fw < fu;
    ctx.V = (int)((fu ^ fw) & (fv ^ fw)) < 0;
    ctx.R0 = fw;
    Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
    ctx.R14 = 0x0203A231u;
    Recomp.PushActiveCall(0x0203A230u);
    Funcs.FUN_0200FD34(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A230u)) {
      return;
    }
    L8:;
    Cycles += CPUTiming.FetchCycles(0x0203A220u, 3, true);
    uint fx = ctx.R5;
    uint fy = 0;
    uint fz = fx + fy;
    ctx.N = (int)fz < 0;
    ctx.Z = fz == 0;
    ctx.C = fz < fx;
    ctx.V = (int)((fx ^ fz) & (fy ^ fz)) < 0;
    ctx.R0 = fz;
    Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
    ctx.R14 = 0x0203A237u;
    Recomp.PushActiveCall(0x0203A236u);
    Funcs.FUN_0200FD20(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A236u)) {
      return;
    }
    L9:;
    Cycles += CPUTiming.FetchCycles(0x0203A220u, 5, true);
    Cycles += CPUTiming.ReadWordCycles(0x0203A318u);
    ctx.R1 = 0x020FC281u;
    ctx.R0 = ctx.R5 + ctx.R0;
    uint ga = ctx.R4;
    uint gb = 0;
    uint gc = ga + gb;
    ctx.N = (int)gc < 0;
    ctx.Z = gc == 0;
    ctx.C = gc < ga;
    ctx.V = (int)((ga ^ gc) & (gb ^ gc)) < 0;
    ctx.R2 = gc;
    Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
    ctx.R14 = 0x0203A241u;
    Recomp.PushActiveCall(0x0203A240u);
    Funcs.FUN_0200FBC4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A240u)) {
      return;
    }
    L10:;
    Cycles += CPUTiming.FetchCycles(0x0203A240u, 3, true);
    // FUN_020A5B64 then gets the entry R0, reloaded from SP+24, and the buffer address in R1; both
    // buffer paths meet at L19.
    ctx.R0 = Word(ctx.R13 + 24);
    uint gd = ctx.R5;
    uint ge = 0;
    uint gf = gd + ge;
    ctx.N = (int)gf < 0;
    ctx.Z = gf == 0;
    ctx.C = gf < gd;
    ctx.V = (int)((gd ^ gf) & (ge ^ gf)) < 0;
    ctx.R1 = gf;
    Cycles += CPUTiming.JumpCycles(0x0203A296u, true);
    goto L19;
    L11:;
    // R0 becomes the low halfword + R4 - 1 (0x3C >> 5 is 1), e.g. 10 + 3 - 1 = 12. The 1 is stored
    // at [SP] and read back at L30. R0 goes to [SP+4] and is reloaded into R2 after the call,
    // since R0–R3 are not kept across calls. R1 points at SP+16, the halfword later used as the
    // table index.
    Cycles += CPUTiming.FetchCycles(0x0203A240u, 10, true);
    ctx.R0 = Halfword(ctx.R7 + 4);
    ctx.R2 = 0x3Cu >> 5;
    ctx.R1 = ctx.R13 + 16;
    ctx.R0 = ctx.R0 + ctx.R4;
    uint gg = ctx.R0;
    uint gh = 0x3Cu >> 5;
    uint gi = gg - gh;
    ctx.C = gg >= gh;
    ctx.V = (int)((gg ^ gh) & (gg ^ gi)) < 0;
    ctx.R0 = gi;
    Write32(ctx.R13, ctx.R2);
    Write32(ctx.R13 + 4, ctx.R0);
    uint gj = 0x3Cu >> 5;
    ctx.N = (int)gj < 0;
    ctx.Z = gj == 0;
    ctx.R2 = gj;
    Cycles += CPUTiming.JumpCycles(0x02076588u, true);
    ctx.R14 = 0x0203A25Bu;
    Recomp.PushActiveCall(0x0203A25Au);
    Funcs.FUN_02076588(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A25Au)) {
      return;
    }
    L12:;
    Cycles += CPUTiming.FetchCycles(0x0203A240u, 3, true) + CPUTiming.FetchCycles(0x0203A260u, 3, true);
    // FUN_020C9ED4 gets three arguments: the low byte of the third result (shifted left, then
    // right, by 24) in R0, 23 in R1, and the value saved at SP+4 in R2.
    ctx.R0 = ctx.R5 << 24;
    ctx.R2 = Word(ctx.R13 + 4);
    uint gk = ctx.R0 >> 24;
    ctx.C = (ctx.R0 & 0x00800000u) != 0;
    ctx.R0 = gk;
    uint gl = 0x00000017u;
    ctx.N = (int)gl < 0;
    ctx.Z = gl == 0;
    ctx.R1 = gl;
    Cycles += CPUTiming.JumpCycles(0x020C9ED4u, true);
    ctx.R14 = 0x0203A267u;
    Recomp.PushActiveCall(0x0203A266u);
    Funcs.FUN_020C9ED4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A266u)) {
      return;
    }
    L13:;
    Cycles += CPUTiming.FetchCycles(0x0203A260u, 2, true);
    Cycles += CPUTiming.JumpCycles(0x020620FCu, true);
    ctx.R14 = 0x0203A26Bu;
    Recomp.PushActiveCall(0x0203A26Au);
    Funcs.FUN_020620FC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A26Au)) {
      return;
    }
    // FUN_020620FC is called again and R6 is compared with its result; any mismatch skips
    // everything else and returns 0.
    L14:;
    Cycles += CPUTiming.FetchCycles(0x0203A260u, 2, true);
    uint gm = ctx.R6;
    uint gn = ctx.R0;
    uint go_r = gm - gn;
    ctx.Z = go_r == 0;
    ctx.C = gm >= gn;
    ctx.V = (int)((gm ^ gn) & (gm ^ go_r)) < 0;
    if (!ctx.Z) {
      Cycles += CPUTiming.JumpCycles(0x0203A30Cu, true);
      goto L31;
    }
    Cycles += CPUTiming.FetchCycles(0x0203A260u, 4, true);
    Cycles += CPUTiming.ReadWordCycles(0x0203A31Cu);
    // On a match, FUN_0203611C gets 0x1007 in R0 and the second result in R1; its result moves to
    // R4, with Z set from it.
    ctx.R0 = 0x00001007u;
    uint gp = ctx.R4;
    uint gq = 0x00000000u;
    uint gr = gp + gq;
    ctx.N = (int)gr < 0;
    ctx.Z = gr == 0;
    ctx.C = gr < gp;
    ctx.V = (int)((gp ^ gr) & (gq ^ gr)) < 0;
    ctx.R1 = gr;
    Cycles += CPUTiming.JumpCycles(0x0203611Cu, true);
    ctx.R14 = 0x0203A277u;
    Recomp.PushActiveCall(0x0203A276u);
    Funcs.FUN_0203611C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A276u)) {
      return;
    }
    L15:;
    Cycles += CPUTiming.FetchCycles(0x0203A260u, 2, true);
    uint gs = ctx.R0;
    ctx.Z = gs == 0;
    ctx.R4 = gs;
    // A nonzero result goes to L21. A zero result takes the second buffer path at SP+292, which
    // uses other fixed addresses and ends in the same FUN_020A5B64 call.
    var branch3 = !ctx.Z;
    if (branch3) {
      Cycles += CPUTiming.JumpCycles(0x0203A29Cu, true);
      goto L21;
    }
    Cycles += CPUTiming.FetchCycles(0x0203A260u, 3, true) + CPUTiming.FetchCycles(0x0203A280u, 2, true);
    ctx.R4 = ctx.R13 + 292;
    Cycles += CPUTiming.ReadWordCycles(0x0203A320u);
    ctx.R1 = 0x020FC2A1u;
    uint gt = ctx.R4;
    uint gu = 0;
    uint gv = gt + gu;
    ctx.N = (int)gv < 0;
    ctx.Z = gv == 0;
    ctx.C = gv < gt;
    ctx.V = (int)((gt ^ gv) & (gu ^ gv)) < 0;
    ctx.R0 = gv;
    Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
    ctx.R14 = 0x0203A285u;
    Recomp.PushActiveCall(0x0203A284u);
    Funcs.FUN_0200FD34(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A284u)) {
      return;
    }
    L16:;
    Cycles += CPUTiming.FetchCycles(0x0203A280u, 3, true);
    uint gw = ctx.R4;
    uint gx = 0;
    uint gy = gw + gx;
    ctx.N = (int)gy < 0;
    ctx.Z = gy == 0;
    ctx.C = gy < gw;
    ctx.V = (int)((gw ^ gy) & (gx ^ gy)) < 0;
    ctx.R0 = gy;
    Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
    ctx.R14 = 0x0203A28Bu;
    Recomp.PushActiveCall(0x0203A28Au);
    Funcs.FUN_0200FD20(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A28Au)) {
      return;
    }
    L17:;
    Cycles += CPUTiming.FetchCycles(0x0203A280u, 4, true);
    Cycles += CPUTiming.ReadWordCycles(0x0203A324u);
    ctx.R1 = 0x020FC2B7u;
    uint gz = ctx.R4;
    uint ha = ctx.R0;
    uint hb = gz + ha;
    ctx.N = (int)hb < 0;
    ctx.Z = hb == 0;
    ctx.C = hb < gz;
    ctx.V = (int)((gz ^ hb) & (ha ^ hb)) < 0;
    ctx.R0 = hb;
    Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
    ctx.R14 = 0x0203A293u;
    Recomp.PushActiveCall(0x0203A292u);
    Funcs.FUN_0200FBC4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A292u)) {
      return;
    }
    L18:;
    Cycles += CPUTiming.FetchCycles(0x0203A280u, 2, true);
    ctx.R0 = Word(ctx.R13 + 24);
    uint hc = ctx.R4;
    uint hd = 0;
    uint he = hc + hd;
    ctx.N = (int)he < 0;
    ctx.Z = he == 0;
    ctx.C = he < hc;
    ctx.V = (int)((hc ^ he) & (hd ^ he)) < 0;
    ctx.R1 = he;
    L19:;
    Cycles += CPUTiming.FetchCycles(0x0203A280u, 2, true);
    Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
    ctx.R14 = 0x0203A29Bu;
    Recomp.PushActiveCall(0x0203A29Au);
    Funcs.FUN_020A5B64(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A29Au)) {
      return;
    }
    // Jumps past L31, so the R0 returned by FUN_020A5B64 is what this method returns.
    L20:;
    Cycles += CPUTiming.FetchCycles(0x0203A280u, 1, true);
    Cycles += CPUTiming.JumpCycles(0x0203A30Eu, true);
    goto L32;
    L21:;
    Cycles += CPUTiming.FetchCycles(0x0203A280u, 2, true) + CPUTiming.FetchCycles(0x0203A2A0u, 1, true);
    // R1 is the halfword at SP+16, which FUN_02076588 was given a pointer to. The unsigned test
    // sends anything above 5 to L31 (return 0), so only indices 0 to 5 reach the table.
    ctx.R1 = Halfword(ctx.R7 + 8);
    uint hf = ctx.R1;
    uint hg = 0x5u;
    uint hh = hf - hg;
    ctx.Z = hh == 0;
    ctx.C = hf >= hg;
    ctx.V = (int)((hf ^ hg) & (hf ^ hh)) < 0;
    if (ctx.C && !ctx.Z) {
      Cycles += CPUTiming.JumpCycles(0x0203A30Cu, true);
      goto L31;
    }
    Cycles += CPUTiming.FetchCycles(0x0203A2A0u, 6, true);
    uint hi = ctx.R1;
    uint hj = 0;
    uint hk = hi + hj;
    ctx.V = (int)((hi ^ hk) & (hj ^ hk)) < 0;
    ctx.R1 = hk;
    // A byte at the index plus 6 past a fixed base is read and passed through a 16-bit
    // sign-extending shift pair, which leaves a byte value unchanged. It is then added to
    // 0x0203A2B0 to form the target. Only the four listed targets are accepted; any other sum
    // throws a SwitchError naming this routine.
    ctx.R1 = ctx.R1 + 33792680;
    ctx.R1 = Read8(ctx.R1 + 6);
    ctx.R1 = ctx.R1 << 16;
    uint hl = (uint)((int)ctx.R1 >> 16);
    ctx.C = (ctx.R1 & 0x00008000u) != 0;
    ctx.R1 = hl;
    uint hm = 0x0203A2B0u + ctx.R1;
    Cycles += CPUTiming.JumpCycles(hm, true);
    uint hn = hm & 0xFFFFFFFEu;
    switch (hn) {
      case 0x0203A2B4: goto L22;
      case 0x0203A2D0: goto L23;
      case 0x0203A2F8: goto L29;
      case 0x0203A30C: goto L31;
      default: throw Recomp.SwitchError("FUN_0203A1C4", 0x0203A2ACu, hm);
    }
    L22:;
    Cycles += CPUTiming.FetchCycles(0x0203A2A0u, 2, true);
    // L22 returns 0 if the object from FUN_0203611C is null. R0 still equals R4 here, since
    // nothing after L15 changed it, so both are used to address the object plus 72.
    uint ho = ctx.R4;
    uint hp = 0;
    uint hq = ho - hp;
    ctx.Z = hq == 0;
    ctx.C = ho >= hp;
    ctx.V = (int)((ho ^ hp) & (ho ^ hq)) < 0;
    if (ctx.Z) {
      Cycles += CPUTiming.JumpCycles(0x0203A30Cu, true);
      goto L31;
    }
    Cycles += CPUTiming.FetchCycles(0x0203A2A0u, 4, true) + CPUTiming.FetchCycles(0x0203A2C0u, 8, true);
    // Bit 1 of the halfword at object + 72 is set to bit 0 of the third result, and the other bits
    // stay. For example, 0x00F3 becomes 0x00F1 with R5 = 0 and stays 0x00F3 with R5 = 1.
    ctx.R0 = ctx.R0 + 72;
    ctx.R1 = Halfword(ctx.R0);
    ctx.R0 = 0x2u;
    uint hr = ctx.R4;
    uint hs = 0x48;
    uint ht = hr + hs;
    ctx.V = (int)((hr ^ ht) & (hs ^ ht)) < 0;
    ctx.R4 = ht;
    ctx.R1 = ctx.R1 & ~ctx.R0;
    ctx.R0 = ctx.R5 << 16;
    ctx.R0 = ctx.R0 >> 16;
    ctx.R0 = ctx.R0 << 31;
    uint hu = ctx.R0 >> 30;
    ctx.C = (ctx.R0 & 0x20000000u) != 0;
    ctx.R0 = hu;
    ctx.R0 = ctx.R0 | ctx.R1;
    Write16(ctx.R4, (ushort)ctx.R0);
    Cycles += CPUTiming.JumpCycles(0x0203A30Cu, true);
    goto L31;
    L23:;
    // L23 also returns 0 for a null object; otherwise FUN_02026E04 is called with the object in
    // R0, and two words are read through its result.
    Cycles += CPUTiming.FetchCycles(0x0203A2C0u, 2, true);
    uint hv = ctx.R4;
    uint hw = 0;
    uint hx = hv - hw;
    ctx.N = (int)hx < 0;
    ctx.Z = hx == 0;
    ctx.C = hv >= hw;
    ctx.V = (int)((hv ^ hw) & (hv ^ hx)) < 0;
    if (ctx.Z) {
      Cycles += CPUTiming.JumpCycles(0x0203A30Cu, true);
      goto L31;
    }
    Cycles += CPUTiming.FetchCycles(0x0203A2C0u, 2, true);
    Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
    ctx.R14 = 0x0203A2D9u;
    Recomp.PushActiveCall(0x0203A2D8u);
    Funcs.FUN_02026E04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A2D8u)) {
      return;
    }
    L24:;
    Cycles += CPUTiming.FetchCycles(0x0203A2C0u, 4, true);
    // R6 is a cursor starting at the object, R7 a stride taken from the first word and R5 a count
    // taken from the second. Entering at L27 means a count of 0 makes no calls.
    ctx.R6 = ctx.R4;
    ctx.R7 = Word(ctx.R0);
    ctx.R5 = Word(ctx.R0 + 4);
    Cycles += CPUTiming.JumpCycles(0x0203A2ECu, true);
    goto L27;
    L25:;
    Cycles += CPUTiming.FetchCycles(0x0203A2E0u, 4, true);
    // The loop head notes the block and checks for due events on each pass, so a long loop still
    // lets events run.
    Recomp.NoteBlock(ctx, 0x0203A2E0u);
    if (Cycles >= NextEvent)
      Recomp.HandleEvents(ctx, 0x0203A2E0u);
    uint hy = ctx.R6;
    uint hz = 0;
    uint ia = hy + hz;
    ctx.N = (int)ia < 0;
    ctx.Z = ia == 0;
    ctx.C = ia < hy;
    ctx.V = (int)((hy ^ ia) & (hz ^ ia)) < 0;
    ctx.R0 = ia;
    // The element's first word points to a table, and that table's first word is the function
    // called with the element in R0. LookupFunc maps this guest address to a method, and the jump
    // cost takes Thumb state from bit 0.
    ctx.R1 = Word(ctx.R0);
    ctx.R1 = Word(ctx.R1);
    uint ib = ctx.R1;
    ctx.R14 = 0x0203A2E9u;
    Cycles += CPUTiming.JumpCycles(ib, (ib & 1) != 0);
    ctx.R14 = 0x0203A2E9u;
    Recomp.LookupFunc(ib).Invoke(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A2E8u)) {
      return;
    }
    L26:;
    Cycles += CPUTiming.FetchCycles(0x0203A2E0u, 2, true);
    // Advance by the stride and count down: a stride of 16 and a count of 3 make calls on the
    // object, object + 16 and object + 32.
    ctx.R6 = ctx.R6 + ctx.R7;
    ctx.R5 = ctx.R5 - 1;
    L27:;
    Cycles += CPUTiming.FetchCycles(0x0203A2E0u, 2, true);
    uint ic = ctx.R5;
    ctx.Z = ic == 0;
    if (!ctx.Z) {
      Cycles += CPUTiming.JumpCycles(0x0203A2E0u, true);
      goto L25;
    }
    // After the loop, FUN_02026CE8 is called on the object, and the method then returns 0.
    Cycles += CPUTiming.FetchCycles(0x0203A2E0u, 3, true);
    uint id = ctx.R4;
    uint ie = 0;
    uint ig = id + ie;
    ctx.N = (int)ig < 0;
    ctx.Z = ig == 0;
    ctx.C = ig < id;
    ctx.V = (int)((id ^ ig) & (ie ^ ig)) < 0;
    ctx.R0 = ig;
    Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
    ctx.R14 = 0x0203A2F7u;
    Recomp.PushActiveCall(0x0203A2F6u);
    Funcs.FUN_02026CE8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A2F6u)) {
      return;
    }
    L28:;
    Cycles += CPUTiming.FetchCycles(0x0203A2E0u, 1, true);
    Cycles += CPUTiming.JumpCycles(0x0203A30Cu, true);
    goto L31;
    L29:;
    // L29 also returns 0 for a null object. Otherwise R1 for FUN_02035FD8 is read from [SP]: it
    // keeps the 1 stored at L11 when the third result is 0, and is overwritten with 0 otherwise.
    Cycles += CPUTiming.FetchCycles(0x0203A2E0u, 2, true);
    uint ih = ctx.R4;
    uint ii = 0;
    uint ij = ih - ii;
    ctx.Z = ij == 0;
    ctx.C = ih >= ii;
    ctx.V = (int)((ih ^ ii) & (ih ^ ij)) < 0;
    if (ctx.Z) {
      Cycles += CPUTiming.JumpCycles(0x0203A30Cu, true);
      goto L31;
    }
    Cycles += CPUTiming.FetchCycles(0x0203A2E0u, 2, true);
    uint ik = ctx.R5;
    ctx.Z = ik == 0;
    if (ctx.Z) {
      Cycles += CPUTiming.JumpCycles(0x0203A304u, true);
    } else {
      Cycles += CPUTiming.FetchCycles(0x0203A300u, 2, true);
      ctx.R0 = 0x0u;
      Write32(ctx.R13, ctx.R0);
    }
    L30:;
    Cycles += CPUTiming.FetchCycles(0x0203A300u, 4, true);
    ctx.R1 = Word(ctx.R13);
    uint il = ctx.R4;
    uint im = 0;
    uint in_ = il + im;
    ctx.N = (int)in_ < 0;
    ctx.Z = in_ == 0;
    ctx.C = in_ < il;
    ctx.V = (int)((il ^ in_) & (im ^ in_)) < 0;
    ctx.R0 = in_;
    Cycles += CPUTiming.JumpCycles(0x02035FD8u, true);
    ctx.R14 = 0x0203A30Du;
    Recomp.PushActiveCall(0x0203A30Cu);
    Funcs.FUN_02035FD8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A30Cu)) {
      return;
    }
    L31:;
    Cycles += CPUTiming.FetchCycles(0x0203A300u, 1, true);
    // Shared return of 0, reached from the mismatch, from the out-of-range index and after each
    // table action.
    uint io = 0x00000000u;
    ctx.N = (int)io < 0;
    ctx.Z = io == 0;
    ctx.R0 = io;
    L32:;
    uint ir;
    do {
      // Epilogue: drops the 548-byte frame, reloads R4–R7 and the saved return address, and moves
      // SP past the five saved words.
      Cycles += 1 + CPUTiming.FetchCycles(0x0203A300u, 3, true);
      ctx.R13 = ctx.R13 + 508;
      ctx.R13 = ctx.R13 + 40;
      uint ip = ctx.R13;
      uint iq = ip;
      ctx.R4 = Read32(iq);
      ctx.R5 = Read32(iq + 4);
      ctx.R6 = Read32(iq + 8);
      ctx.R7 = Read32(iq + 12);
      ir = Read32(iq + 16);
      Cycles -= CPUTiming.SequentialSaving(iq, 5, false);
      ctx.R13 = ip + 20;
      Cycles += CPUTiming.JumpCycles(ir, (ir & 1) != 0);
      // A return address equal to the entry LR is the normal return.
      if ((ir & 0xFFFFFFFEu) == ep)
        goto L33;
      ic = ir & 0xFFFFFFFEu;
      // A saved return address that was changed to one of this routine's labels continues there
      // instead of leaving.
      switch (ic) {
        case 0x0203A206: goto L5;
        case 0x0203A226: goto L7;
        case 0x0203A246: goto L11;
        case 0x0203A296: goto L19;
        case 0x0203A29C: goto L21;
        case 0x0203A2B4: goto L22;
        case 0x0203A2D0: goto L23;
        case 0x0203A2E0: goto L25;
        case 0x0203A2E8: goto L26;
        case 0x0203A2EC: goto L27;
        case 0x0203A2F8: goto L29;
        case 0x0203A304: goto L30;
        case 0x0203A30C: goto L31;
        case 0x0203A30E: goto L32;
        default: {
          // Any other address inside the routine's range throws a JumpError. Outside that range,
          // control passes on through IndirectJump and TailJump, with the current R14 passed as
          // istub.
          if ((ir & 0xFFFFFFFEu) >= 0x0203A1C6u && (ir & 0xFFFFFFFEu) <= 0x0203A327u) throw Recomp.JumpError("FUN_0203A1C4", 0x0203A312u, ir);
          uint istub = ctx.R14;
          Recomp.IndirectJump(ctx, ir);
          Recomp.TailJump(ctx, istub, ep); break;
        }
      }
    } while (false);
    L33:;
    // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, and the
    // other bits are kept.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ir & 1u) << 5), 0xFF);
  }
  }
}
