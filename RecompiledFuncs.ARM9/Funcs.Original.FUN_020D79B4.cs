/*
 * Runs one ARM routine against a RecompContext. It reads halfword codes from the record that R0
 * points to and, depending on them, does one of three things: writes a small state value into the
 * word 28 bytes past a fixed base kept in R4, calls helper routines, or copies a halfword into
 * that base area. Each block adds its fetch, load and jump costs to Scheduler.Cycles, and blocks
 * marked with NoteBlock call HandleEvents once NextEvent is reached. Each outgoing call is
 * bracketed by PushActiveCall and PopActiveCall. If the engine is unwinding afterwards, the method
 * returns unless TryResumeAt accepts that call's return point, and a later entry with a pending
 * resume jumps straight to the matching label. The shared epilogue pops R4, R5 and the saved
 * return address, then returns to the caller, re-enters a label here, or passes the address to
 * IndirectJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
using NTRModern.ARM9;
using System.Numerics;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects R0 to point at the input record, R13 to leave at least 40 bytes of writable
        /// stack below it, and R14 to hold the caller's return address.
        /// </summary>
        public static void FUN_020D79B4(RecompContext ctx) {
            #region Function Body
            Recomp.NoteEntry(34437556u);
            // The caller's return address with bit 0 cleared, kept so the epilogue can recognise a
            // plain return; for example R14 = 101 gives 100.
            uint to = ctx.R14 & 4294967294u;
            // The first value that TakePendingResume accepts picks the label to continue at. If
            // none matches, execution starts from the top as on a normal entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34437574u)) goto L0;
                if (Recomp.TakePendingResume(34437582u)) goto L1;
                if (Recomp.TakePendingResume(34437588u)) goto L2;
                if (Recomp.TakePendingResume(34437594u)) goto L3;
                if (Recomp.TakePendingResume(34437596u)) goto L4;
                if (Recomp.TakePendingResume(34437598u)) goto L5;
                if (Recomp.TakePendingResume(34437616u)) goto L6;
                if (Recomp.TakePendingResume(34437620u)) goto L7;
                if (Recomp.TakePendingResume(34437624u)) goto L8;
                if (Recomp.TakePendingResume(34437672u)) goto L9;
                if (Recomp.TakePendingResume(34437674u)) goto L10;
                if (Recomp.TakePendingResume(34437700u)) goto L11;
                if (Recomp.TakePendingResume(34437708u)) goto L12;
                if (Recomp.TakePendingResume(34437710u)) goto L13;
                if (Recomp.TakePendingResume(34437712u)) goto L14;
                if (Recomp.TakePendingResume(34437720u)) goto L15;
                if (Recomp.TakePendingResume(34437726u)) goto L16;
                if (Recomp.TakePendingResume(34437740u)) goto L17;
                if (Recomp.TakePendingResume(34437752u)) goto L18;
                if (Recomp.TakePendingResume(34437754u)) goto L19;
                if (Recomp.TakePendingResume(34437758u)) goto L20;
                if (Recomp.TakePendingResume(34437760u)) goto L21;
                if (Recomp.TakePendingResume(34437762u)) goto L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437536u, 6, true) + CPUTiming.FetchCycles(34437568u, 1, true);
            Recomp.NoteBlock(ctx, 34437556u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34437556u);
            }
            // Saves R4, R5 and R14 in ascending order just below the stack pointer, then reserves
            // 28 more bytes for the outgoing stack arguments built at L8 and L10. For example, sp
            // = 1000 stores at 988, 992 and 996 and leaves sp at 960.
            uint u0 = ctx.R13;
            uint u1 = u0 - 12u;
            Memory.Write32(u1, ctx.R4);
            Memory.Write32(u1 + 4u, ctx.R5);
            Memory.Write32(u1 + 8u, ctx.R14);
            // The three stores are sequential, so their saving is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(u1, 3, true);
            ctx.R13 = u0 - 12u;
            ctx.R13 = ctx.R13 - 28u;
            // R5 keeps the record pointer across the calls below, because R0 is reused for
            // arguments and results.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34437768u);
            // R4 holds a fixed base loaded from a literal word. Its fields at +8, +18, +28, +32,
            // +76 and +96 are used below, and +28 receives the state value.
            ctx.R4 = 36156608u;
            uint vv = ctx.R0;
            uint vw = 0u;
            // Compare with zero: C = minuend >= subtrahend, and V is set when the operands differ
            // in sign and the result's sign differs from the minuend. With a zero subtrahend, C
            // always ends true and V false.
            uint vx = vv - vw;
            ctx.N = (int)(vx) < 0;
            ctx.Z = vx == 0u;
            ctx.C = (vv >= vw);
            ctx.V = (int)(((uint)(vv ^ vw) & (uint)(vv ^ vx))) < 0;
            // A zero code at record+2 skips to L5, which decides by the code at record+8 instead.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437598u, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34435500u, true);
            // The return point has bit 0 set, as for a Thumb-state return, and R0 still carries
            // the code as the argument.
            ctx.R14 = 34437575u;
            Recomp.PushActiveCall(34437574u);
            FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            // If the callee left the engine unwinding and this return point is not accepted for
            // resuming, control leaves at once without the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34437574u)) { return; }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 3, true);
            // The code is read from the record again rather than taking R0 as it stands after the
            // call.
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);
            uint vy = ctx.R0;
            uint vz = 12u;
            uint wa = vy - vz;
            ctx.Z = wa == 0u;
            ctx.C = (vy >= vz);
            ctx.V = (int)(((uint)(vy ^ vz) & (uint)(vy ^ wa))) < 0;
            // Code 12 goes straight to L20, which stores state 9.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34437758u, true);
                goto L20;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34437582u, true);
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 2, true);
            uint wb = ctx.R0;
            uint wc = 11u;
            uint wd = wb - wc;
            ctx.Z = wd == 0u;
            ctx.C = (wb >= wc);
            ctx.V = (int)(((uint)(wb ^ wc) & (uint)(wb ^ wd))) < 0;
            // Code 11 also stores state 9 through L20.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34437758u, true);
                goto L20;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34437588u, true);
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 2, true);
            uint we = ctx.R0;
            uint wf = 1u;
            uint wg = we - wf;
            ctx.Z = wg == 0u;
            ctx.C = (we >= wf);
            ctx.V = (int)(((uint)(we ^ wf) & (uint)(we ^ wg))) < 0;
            // Any code other than 1 reaches L20 through L4, so among nonzero codes only 1 differs.
            // For example, code 5 stores 9, while code 1 stores 8.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437596u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 1, true);
            uint wh = 8u;
            ctx.N = (int)(wh) < 0;
            ctx.Z = wh == 0u;
            // State 8 is carried in R0 to L3, which forwards it to the shared store at L21.
            ctx.R0 = wh;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 1, true);
            // L3 is also entered from L14 with R0 = 3, so the event check sits at the start of
            // this block.
            Recomp.NoteBlock(ctx, 34437594u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34437594u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34437760u, true);
            goto L21;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34437758u, true);
            goto L20;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437568u, 1, true) + CPUTiming.FetchCycles(34437600u, 2, true);
            // With record+2 zero, the code at record+8 selects among 8, 7, 6, 9, 26 and the rest.
            ctx.R0 = Loads.Halfword(ctx.R5 + 8u);
            uint wi = ctx.R0;
            uint wj = 8u;
            uint wk = wi - wj;
            ctx.N = (int)(wk) < 0;
            ctx.Z = wk == 0u;
            ctx.C = (wi >= wj);
            ctx.V = (int)(((uint)(wi ^ wj) & (uint)(wi ^ wk))) < 0;
            // Code 8 leaves through the epilogue without writing a state.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437762u, true);
                goto L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437600u, 2, true);
            uint wl = ctx.R0;
            uint wm = 7u;
            uint wn = wl - wm;
            ctx.Z = wn == 0u;
            ctx.C = (wl >= wm);
            ctx.V = (int)(((uint)(wl ^ wm) & (uint)(wl ^ wn))) < 0;
            // Codes other than 7 are handled from L16.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437726u, true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437600u, 4, true);
            uint wo = 4u;
            ctx.N = (int)(wo) < 0;
            ctx.Z = wo == 0u;
            ctx.R0 = wo;
            // State 4 is stored before calling FUN_020D71D0, and 4 is also its argument in R0.
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34435536u, true);
            ctx.R14 = 34437617u;
            Recomp.PushActiveCall(34437616u);
            FUN_020D71D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34437616u)) { return; }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437600u, 2, true);
            uint wp = ctx.R0;
            ctx.Z = wp == 0u;
            // A zero result goes through L7, which sets R0 to 0 so that L14 stores state 3. A
            // nonzero result goes on to L8.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437624u, true);
                goto L8;
            }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437600u, 2, true);
            Recomp.NoteBlock(ctx, 34437620u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34437620u);
            }
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34437712u, true);
            goto L14;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437600u, 4, true);
            // Z comes from the halfword at base+8. The word load into R0 that follows leaves the
            // flags alone, so the branch still tests that halfword.
            ctx.R0 = Loads.Halfword(ctx.R4 + 8u);
            uint wq = ctx.R0;
            uint wr = 0u;
            uint ws = wq - wr;
            ctx.Z = ws == 0u;
            ctx.V = (int)(((uint)(wq ^ wr) & (uint)(wq ^ ws))) < 0;
            ctx.R0 = Loads.Word(ctx.R4 + 32u);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437674u, true);
                goto L10;
            }
            // Nonzero halfword path: fills seven stack words. They are [sp] = low half of base+32,
            // [sp+4] = that halfword, [sp+8] to [sp+16] = 0, [sp+20] = 1 and [sp+24] = 0, and
            // FUN_0200B950 is then called.
            Scheduler.Cycles += CPUTiming.FetchCycles(34437632u, 16, true) + CPUTiming.FetchCycles(34437664u, 4, true);
            // The shift pair keeps only the low 16 bits; for example 0x12345678 becomes 0x5678.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 8u);
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34437772u);
            ctx.R3 = 36157152u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            Memory.Write32(ctx.R13 + 12u, ctx.R1);
            Memory.Write32(ctx.R13 + 16u, ctx.R1);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            Memory.Write32(ctx.R13 + 24u, ctx.R1);
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34437776u);
            // R0, R1 and R3 receive fixed values, and R2 receives the low 16 bits of the word at
            // base+76.
            ctx.R0 = 34437785u;
            ctx.R2 = ctx.R2 << 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34437780u);
            ctx.R1 = 36158080u;
            uint wt = ctx.R2 >> 16;
            ctx.N = (int)(wt) < 0;
            ctx.Z = wt == 0u;
            // C takes bit 15 of the left-shifted value, which is always zero after a 16-bit left
            // shift, so C ends false here.
            ctx.C = ((ctx.R2 & 32768u) != 0u);
            ctx.R2 = wt;
            Scheduler.Cycles += CPUTiming.JumpCycles(33601872u, true);
            ctx.R14 = 34437673u;
            Recomp.PushActiveCall(34437672u);
            FUN_0200B950(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34437672u)) { return; }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437664u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34437700u, true);
            goto L11;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437664u, 11, true) + CPUTiming.FetchCycles(34437696u, 2, true);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34437780u);
            ctx.R1 = 36158080u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34437772u);
            ctx.R3 = 36157152u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34437776u);
            ctx.R0 = 34437785u;
            ctx.R2 = ctx.R2 << 16;
            uint wu = ctx.R2 >> 16;
            ctx.N = (int)(wu) < 0;
            ctx.Z = wu == 0u;
            ctx.C = ((ctx.R2 & 32768u) != 0u);
            ctx.R2 = wu;
            Scheduler.Cycles += CPUTiming.JumpCycles(33601972u, true);
            ctx.R14 = 34437701u;
            Recomp.PushActiveCall(34437700u);
            FUN_0200B9B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34437700u)) { return; }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437696u, 2, true);
            uint wv = ctx.R0;
            uint ww = 2u;
            uint wx = wv - ww;
            ctx.N = (int)(wx) < 0;
            ctx.Z = wx == 0u;
            ctx.C = (wv >= ww);
            ctx.V = (int)(((uint)(wv ^ ww) & (uint)(wv ^ wx))) < 0;
            // A result of 2 goes through L13, which sets R0 to 1 so that L14 takes the copy path
            // at L15.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437710u, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437696u, 2, true);
            // Any other result is passed on in R0 to FUN_020D71AC, and L12 then rejoins L7, which
            // ends by storing state 3.
            Scheduler.Cycles += CPUTiming.JumpCycles(34435500u, true);
            ctx.R14 = 34437709u;
            Recomp.PushActiveCall(34437708u);
            FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34437708u)) { return; }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437696u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34437620u, true);
            goto L7;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437696u, 1, true);
            ctx.R0 = 1u;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437696u, 2, true);
            uint wy = ctx.R0;
            uint wz = 0u;
            uint xa = wy - wz;
            ctx.N = (int)(xa) < 0;
            ctx.Z = xa == 0u;
            ctx.C = (wy >= wz);
            ctx.V = (int)(((uint)(wy ^ wz) & (uint)(wy ^ xa))) < 0;
            uint xb;
            // A nonzero R0 goes to L15. Zero loads 3 and jumps back to L3, so the store happens at
            // L21.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437720u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34437696u, 2, true);
                xb = 3u;
                ctx.N = (int)(xb) < 0;
                ctx.Z = xb == 0u;
                ctx.R0 = xb;
                Scheduler.Cycles += CPUTiming.JumpCycles(34437594u, true);
                goto L3;
            }
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437696u, 3, true);
            // Copies the halfword at record+10 into base+18 as a 16-bit store and leaves the state
            // word unchanged.
            ctx.R0 = Loads.Halfword(ctx.R5 + 10u);
            Memory.Write16(ctx.R4 + 18u, (ushort)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(34437762u, true);
            goto L22;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437696u, 1, true) + CPUTiming.FetchCycles(34437728u, 1, true);
            uint xc = ctx.R0;
            uint xd = 6u;
            uint xe = xc - xd;
            ctx.N = (int)(xe) < 0;
            ctx.Z = xe == 0u;
            ctx.C = (xc >= xd);
            ctx.V = (int)(((uint)(xc ^ xd) & (uint)(xc ^ xe))) < 0;
            // Code 6 leaves through the epilogue without writing a state.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437762u, true);
                goto L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437728u, 2, true);
            uint xf = ctx.R0;
            uint xg = 9u;
            uint xh = xf - xg;
            ctx.Z = xh == 0u;
            ctx.C = (xf >= xg);
            ctx.V = (int)(((uint)(xf ^ xg) & (uint)(xf ^ xh))) < 0;
            // Codes other than 9 are checked against 26 at L19.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437754u, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437728u, 3, true);
            uint xi = 20u;
            ctx.N = (int)(xi) < 0;
            ctx.Z = xi == 0u;
            ctx.R0 = xi;
            // Code 9 calls FUN_020D71AC with argument 20, then stores state 9 whatever that call
            // returns in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(34435500u, true);
            ctx.R14 = 34437741u;
            Recomp.PushActiveCall(34437740u);
            FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34437740u)) { return; }
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437728u, 5, true);
            ctx.R0 = 9u;
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            // The word at base+96 is used as a routine address. Zero skips the call and goes
            // straight to the epilogue.
            ctx.R0 = Loads.Word(ctx.R4 + 96u);
            uint xj = ctx.R0;
            uint xk = 0u;
            uint xl = xj - xk;
            ctx.N = (int)(xl) < 0;
            ctx.Z = xl == 0u;
            ctx.C = (xj >= xk);
            ctx.V = (int)(((uint)(xj ^ xk) & (uint)(xj ^ xl))) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437762u, true);
                goto L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34437728u, 1, true);
            uint xm = ctx.R0;
            ctx.R14 = 34437753u;
            // The cost depends on bit 0 of the target. LookupFunc turns the address into a
            // callable routine, and this call is not bracketed by PushActiveCall.
            Scheduler.Cycles += CPUTiming.JumpCycles(xm, (xm & 1u) != 0u);
            ctx.R14 = 34437753u;
            Recomp.LookupFunc(xm)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34437752u)) { return; }
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437728u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34437762u, true);
            goto L22;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437728u, 2, true);
            uint xn = ctx.R0;
            uint xo = 26u;
            uint xp = xn - xo;
            ctx.N = (int)(xp) < 0;
            ctx.Z = xp == 0u;
            ctx.C = (xn >= xo);
            ctx.V = (int)(((uint)(xn ^ xo) & (uint)(xn ^ xp))) < 0;
            // Code 26 leaves without a store. Every other code reaching here falls into L20 and
            // stores 9; for example code 3 stores 9.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34437762u, true);
                goto L22;
            }
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437728u, 1, true);
            uint xq = 9u;
            ctx.N = (int)(xq) < 0;
            ctx.Z = xq == 0u;
            ctx.R0 = xq;
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34437760u, 1, true);
            // Single store point for states 8, 3 and 9, which arrive in R0 from L3 or L20.
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            L22:;
            uint xr;
            uint xs;
            uint xt;
            uint xu;
            // Epilogue. It is a loop because a popped address equal to the epilogue's own start
            // re-runs it.
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34437760u, 2, true);
                // Releases the 28-byte argument area, pops R4, R5 and the saved return address,
                // and moves the stack pointer back to its value on entry.
                ctx.R13 = ctx.R13 + 28u;
                xr = ctx.R13;
                xs = xr;
                ctx.R4 = Memory.Read32(xs);
                ctx.R5 = Memory.Read32(xs + 4u);
                xt = Memory.Read32(xs + 8u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(xs, 3, false);
                ctx.R13 = xr + 12u;
                Scheduler.Cycles += CPUTiming.JumpCycles(xt, (xt & 1u) != 0u);
                // A popped address equal to the caller's return point ends the routine through
                // L24.
                if ((xt & 4294967294u) == to) {
                    goto L24;
                }
                uint xv = xt & 4294967294u;
                // Popped addresses that fall inside this routine are searched as a tree of ranges.
                // Label starts resume at their label, odd ones inside a two-byte slot go to L23,
                // and any unlisted value breaks out to L23.
                if (xv <= 34437700u) {
                    if (xv <= 34437598u) {
                        switch (xv) {
                            case 34437582: goto L1;
                            case 34437588: goto L2;
                            case 34437594: goto L3;
                            case 34437595: goto L23;
                            case 34437596: goto L4;
                            case 34437597: goto L23;
                            case 34437598: goto L5;
                        }
                        break;
                    }
                    if (xv <= 34437624u) {
                        switch (xv) {
                            case 34437620: goto L7;
                            case 34437624: goto L8;
                        }
                        break;
                    }
                    switch (xv) {
                        case 34437674: goto L10;
                        case 34437700: goto L11;
                    }
                    break;
                }
                if (xv <= 34437720u) {
                    switch (xv) {
                        case 34437710: goto L13;
                        case 34437712: goto L14;
                        case 34437720: goto L15;
                    }
                    break;
                }
                if (xv <= 34437752u) {
                    switch (xv) {
                        case 34437726: goto L16;
                        case 34437752: goto L18;
                    }
                    break;
                }
                if (xv == 34437754u) {
                    goto L19;
                }
                switch (xv) {
                    case 34437758: goto L20;
                    case 34437759: goto L23;
                    case 34437760: goto L21;
                    case 34437761: goto L23;
                    case 34437762: continue;
                }
                break;
            }
            L23:
            if ((xt & 4294967294u) - 34437558u < 226u) {
                throw Recomp.JumpError("FUN_020D79B4", 34437764u, xt);
            }
            // R14 is captured before IndirectJump, and that value is handed to TailJump together
            // with the caller's return point.
            xu = ctx.R14;
            Recomp.IndirectJump(ctx, xt);
            Recomp.TailJump(ctx, xu, to);
            // Only CPSR bit 5 is cleared by the mask and then set from bit 0 of the return
            // address, with 0xFF as the second argument. An odd address sets it, as ARM does for a
            // return into Thumb state.
            L24:
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (uint)((xt & 1u) << 5), 0xFF);
            #endregion
        }
    }
}
