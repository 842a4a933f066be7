/*
 * Recompiled Thumb routine that clears a 0xC8-byte area at R0+0x18A8 and then polls in a loop.
 * Each pass calls FUN_020D7128 with 0x227AE74 and tests one bit of its result, where the bit
 * number is the word at R0+0x18A0. On a hit it calls FUN_020D703C and checks whether the signed
 * byte at R0+0x1970 equals 0x58. A match clears the area again, calls FUN_01FF9A60 with an entry
 * picked by the caller's R1 at a 0x70-byte stride, calls FUN_020D7070 and returns 1. If the word
 * at 0x21324D0+56 is nonzero or the pass counter in R4 passes 1800, it returns 0xFFFFFFFF instead.
 * R1–R7 and LR stay in a 0x20-byte stack frame for the whole call, and each call site records a
 * resume label so an unwinding scheduler can re-enter mid-function through the pending-resume
 * table at entry.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x02052708
            public static void FUN_02052708(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02052708);
                // startLR is the caller's return address with the Thumb bit cleared; both pop
                // sequences compare the popped return address with it to tell an ordinary return
                // from a jump elsewhere.
                uint startLR = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    // On resume after an unwind, the pending address names the instruction just
                    // after one of the calls below, so control re-enters at that call's return
                    // label with the register state held in ctx; candidates are checked in order
                    // and the first one taken wins.
                    if (Recomp.TakePendingResume(0x0205271E)) goto L_205271E;
                    if (Recomp.TakePendingResume(0x02052730)) goto L_2052730;
                    if (Recomp.TakePendingResume(0x0205273E)) goto L_205273E;
                    if (Recomp.TakePendingResume(0x0205274C)) goto L_205274C;
                    if (Recomp.TakePendingResume(0x02052752)) goto L_2052752;
                    if (Recomp.TakePendingResume(0x0205275A)) goto L_205275A;
                    if (Recomp.TakePendingResume(0x02052770)) goto L_2052770;
                    if (Recomp.TakePendingResume(0x0205277A)) goto L_205277A;
                    if (Recomp.TakePendingResume(0x0205278A)) goto L_205278A;
                    if (Recomp.TakePendingResume(0x0205279E)) goto L_205279E;
                    if (Recomp.TakePendingResume(0x020527A6)) goto L_20527A6;
                    if (Recomp.TakePendingResume(0x020527AA)) goto L_20527AA;
                    if (Recomp.TakePendingResume(0x020527AE)) goto L_20527AE;
                }
                // Fetch cost for the entry block is charged before any work, and events due by
                // this point are serviced at the block start, as at the loop head.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052700, 0x0B, true);
                Recomp.NoteBlock(ctx, 0x02052708);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02052708);
                uint r13 = ctx.R13;
                // Emulates push {r1-r7, lr}: eight words go below SP with the lowest register at
                // the lowest address, so R1 lands at SP and the return address at SP+28.
                uint r13_0 = r13 - 0x20;
                Memory.Write32(r13_0, ctx.R1);
                Memory.Write32(r13_0 + 4, ctx.R2);
                Memory.Write32(r13_0 + 8, ctx.R3);
                Memory.Write32(r13_0 + 12, ctx.R4);
                Memory.Write32(r13_0 + 16, ctx.R5);
                Memory.Write32(r13_0 + 20, ctx.R6);
                Memory.Write32(r13_0 + 24, ctx.R7);
                Memory.Write32(r13_0 + 28, ctx.R14);
                Scheduler.Cycles += -CPUTiming.SequentialSaving(r13_0, 8, true);
                ctx.R13 = r13 - 0x20;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527B4);
                // R6 holds offset 0x18A8, read from the literal pool word whose cost is charged
                // just above. R5 keeps the caller's base pointer for the rest of the function,
                // since R0 is reused for every call.
                ctx.R6 = 0x18A8;
                ctx.R5 = ctx.R0;
                // The caller's R1 is also stored at [SP]; the success path reloads it from there
                // as an index.
                Memory.Write32(ctx.R13, ctx.R1);

                { uint _a = ctx.R5; uint _b = ctx.R6; uint _t = _a + _b; ctx.C = _t < _a; ctx.V = (int)((_a ^ _t) & (_b ^ _t)) < 0; ctx.R0 = _t; }
                // Arguments for FUN_0200E480 are R0 = base + 0x18A8, R1 = 0 and R2 = 0xC8. R4,
                // zeroed below with flags set, is the pass counter; R7 is the match flag.
                ctx.R1 = 0;
                ctx.R2 = 0xC8;
                ctx.R7 = 0;

                { uint _v = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R4 = _v; }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E480, true);
                // LR gets the return address with bit 0 set, marking Thumb state as a BL would.
                ctx.R14 = 0x0205271F;

                // The active-call record and the check after the call let an unwind stop this
                // frame; if TryResumeAt cannot continue here, the function returns at once and a
                // later entry resumes through the table above.
                Recomp.PushActiveCall(0x0205271E);
                FUN_0200E480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205271E)) { return; }
            L_205271E:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052700, 0x01, true) + CPUTiming.FetchCycles(0x02052720, 0x08, true);
                // Both SP+4 and SP+8 end up holding 0x18A8 + 0xC8 = 0x1970, the offset just past
                // the cleared area; the first store to each slot is overwritten immediately. R6
                // then becomes 0x18A8 - 8 = 0x18A0, the offset of the word read on every pass.
                ctx.R0 = ctx.R6;
                Memory.Write32(ctx.R13 + 0x04, ctx.R0);
                ctx.R0 = ctx.R0 + 0xC8;
                Memory.Write32(ctx.R13 + 0x04, ctx.R0);
                ctx.R0 = ctx.R6;
                Memory.Write32(ctx.R13 + 0x08, ctx.R0);
                ctx.R0 = ctx.R0 + 0xC8;
                Memory.Write32(ctx.R13 + 0x08, ctx.R0);
                ctx.R6 = ctx.R6 - 8;
            L_2052730:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052720, 0x04, true);
                // Loop head: every pass returns here, services due events and then reads the word
                // at 0x21324D0+56.
                Recomp.NoteBlock(ctx, 0x02052730);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02052730);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527B8);
                ctx.R0 = 0x21324D0;
                ctx.R0 = Loads.Word(ctx.R0 + 56);

                { uint _r = ctx.R0; ctx.Z = _r == 0; }
                // A nonzero word goes to the exit check. With a zero word the loop continues while
                // R4 <= 0x708 (signed: Z set or N != V). R4 = 1800 still loops and R4 = 1801 falls
                // through, so there are at most 1801 passes.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205273E, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02052720, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527BC);
                    ctx.R0 = 0x708;

                    { uint _a = ctx.R4; uint _b = ctx.R0; uint _res = _a - _b; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.V = (int)((_a ^ _b) & (_a ^ _res)) < 0; }
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02052752, true);
                        goto L_2052752;
                    }
                }
            L_205273E:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052720, 0x01, true) + CPUTiming.FetchCycles(0x02052740, 0x02, true);
                // This point is reached with a nonzero word or with R4 > 0x708. The comparison is
                // repeated because the nonzero path skipped it, and FUN_020D6E70 is called with R0
                // = 0x227AE74 and R1 = 0 only when R4 exceeds 1800, before giving up.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527BC);
                ctx.R0 = 0x708;

                { uint _a = ctx.R4; uint _b = ctx.R0; uint _res = _a - _b; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _res)) < 0; }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205274C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02052740, 0x04, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527C0);
                    ctx.R0 = 0x227AE74;
                    { uint _v = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R1 = _v; }

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E70, true);
                    ctx.R14 = 0x0205274D;

                    Recomp.PushActiveCall(0x0205274C);
                    FUN_020D6E70(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205274C)) { return; }
                }
            L_205274C:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02052740, 0x03, true);
                // Failure result: R0 = ~0 = 0xFFFFFFFF.
                ctx.R0 = 0;

                { uint _v = ~ctx.R0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R0 = _v; }
                // Emulates pop {r1-r7, pc}: the eight words are reloaded from SP, SP rises by
                // 0x20, and the popped word becomes the branch target.
                Scheduler.Cycles += -CPUTiming.SequentialSaving(ctx.R13, 8, false);
                { uint _saved = ctx.R13; uint _a = _saved; ctx.R1 = Memory.Read32(_a); ctx.R2 = Memory.Read32(_a + 4); ctx.R3 = Memory.Read32(_a + 8); ctx.R4 = Memory.Read32(_a + 12); ctx.R5 = Memory.Read32(_a + 16); ctx.R6 = Memory.Read32(_a + 20); ctx.R7 = Memory.Read32(_a + 24); uint _ret = Memory.Read32(_a + 28); ctx.R13 = _saved + 0x20; Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
                // A return address equal to startLR is an ordinary return. Any other value is
                // treated as a jump, and known labels inside this function are followed directly.
                if ((_ret & ~1u) != startLR)
                {
                    switch (_ret & ~1u)
                    {
                        case 0x02052730: goto L_2052730;
                        case 0x0205273E: goto L_205273E;
                        case 0x0205274C: goto L_205274C;
                        case 0x02052752: goto L_2052752;
                        case 0x0205277A: goto L_205277A;
                        case 0x020527AA: goto L_20527AA;
                    }
                    // Unsigned wrap lets one compare cover both bounds: target - 0x0205270A < 0xBE
                    // covers 0x0205270A..0x020527C7, so a target inside this function without a
                    // label is an error. For example, 0x02052700 wraps to 0xFFFFFFF6 and is
                    // treated as external.
                    if ((_ret & ~1u) - 0x0205270Au < 0xBEu) throw Recomp.JumpError("FUN_02052708", 0x02052750, _ret);
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _ret);
                    Recomp.TailJump(ctx, _lr, startLR);
                }
                // Bit 0 of the return address selects the instruction set; it is copied into CPSR
                // bit 5 before returning.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((_ret & 1u) << 5), 0xFF); return; }
            L_2052752:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052740, 0x04, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527C0);
                // Loop body: the counter is incremented before FUN_020D7128 is called with R0 =
                // 0x227AE74. R1 is not set here and carries whatever it already held.
                ctx.R0 = 0x227AE74;

                { uint _a = ctx.R4; uint _b = 1; uint _t = _a + _b; ctx.N = (int)_t < 0; ctx.Z = _t == 0; ctx.C = _t < _a; ctx.V = (int)((_a ^ _t) & (_b ^ _t)) < 0; ctx.R4 = _t; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7128, true);
                ctx.R14 = 0x0205275B;

                Recomp.PushActiveCall(0x0205275A);
                FUN_020D7128(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205275A)) { return; }
            L_205275A:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02052740, 0x03, true) + CPUTiming.FetchCycles(0x02052760, 0x02, true);
                // R1 = word at base + 0x18A0, used as a bit number: R2 = 1 << (R1 & 0xFF). A word
                // of 5, for example, gives mask 0x20, which is tested against the value
                // FUN_020D7128 returned in R0.
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
                ctx.R2 = 1;

                { ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 0xFF); }
                { uint _r = ctx.R0 & ctx.R2; ctx.Z = _r == 0; }
                // If the bit is clear, the code skips straight to the match-flag test.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205277A, true);
                    goto L_205277A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052760, 0x06, true);
                // If the bit is set, FUN_020D703C is called with R0 = 0x227AE74, R1 = bit number +
                // 1 and R2 = base + 0x1970 (the offset taken from SP+4).
                ctx.R2 = Loads.Word(ctx.R13 + 0x04);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527C0);
                ctx.R0 = 0x227AE74;
                ctx.R1 = ctx.R1 + 1;

                { uint _a = ctx.R5; uint _b = ctx.R2; uint _t = _a + _b; ctx.N = (int)_t < 0; ctx.Z = _t == 0; ctx.C = _t < _a; ctx.V = (int)((_a ^ _t) & (_b ^ _t)) < 0; ctx.R2 = _t; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D703C, true);
                ctx.R14 = 0x02052771;

                Recomp.PushActiveCall(0x02052770);
                FUN_020D703C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052770)) { return; }
            L_2052770:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052760, 0x04, true);
                // Reads the signed byte at base + 0x1970, with the offset taken from SP+8. A value
                // of 0x58 sets R7 to 1; sign extension cannot change that test because 0x58 is
                // positive.
                ctx.R0 = Loads.Word(ctx.R13 + 0x08);
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);

                { uint _r = ctx.R0 - 0x58; ctx.Z = _r == 0; }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205277A, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02052760, 0x01, true);
                    ctx.R7 = 1;
                }
            L_205277A:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052760, 0x02, true);

                { uint _a = ctx.R7; uint _b = 0; uint _t = _a - _b; ctx.N = (int)_t < 0; ctx.Z = _t == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _t)) < 0; }
                // R7 == 0 means no match yet, so FUN_020249A8 runs and the next pass starts; a set
                // flag takes the success path.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020527AA, true);
                    goto L_20527AA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052760, 0x01, true) + CPUTiming.FetchCycles(0x02052780, 0x05, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527B4);
                // Success path: FUN_0200E480 is called again with the same arguments as at entry
                // (base + 0x18A8, 0, 0xC8), and R4 now keeps 0x18A8 for the two calls after it.
                ctx.R4 = 0x18A8;
                ctx.R1 = 0;

                { uint _a = ctx.R5; uint _b = ctx.R4; uint _t = _a + _b; ctx.C = _t < _a; ctx.V = (int)((_a ^ _t) & (_b ^ _t)) < 0; ctx.R0 = _t; }
                { uint _v = 0xC8; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R2 = _v; }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E480, true);
                ctx.R14 = 0x0205278B;

                Recomp.PushActiveCall(0x0205278A);
                FUN_0200E480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205278A)) { return; }
            L_205278A:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052780, 0x0A, true);
                // R0 = the caller's R1 from [SP], scaled by 0x70; an index of 3 gives 0x21A0BCC +
                // 0x150 = 0x21A0D1C. FUN_01FF9A60 gets that address in R0, base + 0x18AC in R1,
                // 0x70 in R2 and 0x21A0BCC in R3.
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527C4);
                ctx.R3 = 0x21A0BCC;
                ctx.R2 = 0x70;
                ctx.R1 = ctx.R0;
                { uint _prod = ctx.R2 * ctx.R1; ctx.R1 = _prod; }
                ctx.R0 = ctx.R3 + ctx.R1;
                ctx.R1 = ctx.R5 + ctx.R4;

                { uint _a = ctx.R1; uint _b = 4; uint _t = _a + _b; ctx.N = (int)_t < 0; ctx.Z = _t == 0; ctx.C = _t < _a; ctx.V = (int)((_a ^ _t) & (_b ^ _t)) < 0; ctx.R1 = _t; }
                // This call is charged a fixed 2 cycles instead of going through JumpCycles.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0205279F;

                Recomp.PushActiveCall(0x0205279E);
                FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205279E)) { return; }
            L_205279E:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052780, 0x01, true) + CPUTiming.FetchCycles(0x020527A0, 0x03, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020527C0);
                // FUN_020D7070 receives R0 = 0x227AE74 and R1 = base + 0x18A8.
                ctx.R0 = 0x227AE74;

                { uint _a = ctx.R5; uint _b = ctx.R4; uint _t = _a + _b; ctx.N = (int)_t < 0; ctx.Z = _t == 0; ctx.C = _t < _a; ctx.V = (int)((_a ^ _t) & (_b ^ _t)) < 0; ctx.R1 = _t; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7070, true);
                ctx.R14 = 0x020527A7;

                Recomp.PushActiveCall(0x020527A6);
                FUN_020D7070(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020527A6)) { return; }
            L_20527A6:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020527A0, 0x02, true);

                { uint _v = 1; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R0 = _v; }
                // R0 was set to 1 just above as the success result. The pop that follows mirrors
                // the failure path, except that 0x020527A8 is reported as the jump site on error.
                Scheduler.Cycles += -CPUTiming.SequentialSaving(ctx.R13, 8, false);
                { uint _saved = ctx.R13; uint _a = _saved; ctx.R1 = Memory.Read32(_a); ctx.R2 = Memory.Read32(_a + 4); ctx.R3 = Memory.Read32(_a + 8); ctx.R4 = Memory.Read32(_a + 12); ctx.R5 = Memory.Read32(_a + 16); ctx.R6 = Memory.Read32(_a + 20); ctx.R7 = Memory.Read32(_a + 24); uint _ret = Memory.Read32(_a + 28); ctx.R13 = _saved + 0x20; Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
                if ((_ret & ~1u) != startLR)
                {
                    switch (_ret & ~1u)
                    {
                        case 0x02052730: goto L_2052730;
                        case 0x0205273E: goto L_205273E;
                        case 0x0205274C: goto L_205274C;
                        case 0x02052752: goto L_2052752;
                        case 0x0205277A: goto L_205277A;
                        case 0x020527AA: goto L_20527AA;
                    }
                    if ((_ret & ~1u) - 0x0205270Au < 0xBEu) throw Recomp.JumpError("FUN_02052708", 0x020527A8, _ret);
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _ret);
                    Recomp.TailJump(ctx, _lr, startLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((_ret & 1u) << 5), 0xFF); return; }
            L_20527AA:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020527A0, 0x02, true);
                // With no match on this pass, FUN_020249A8 is called with registers as the loop
                // left them, then control branches back to the loop head.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x020527AF;

                Recomp.PushActiveCall(0x020527AE);
                FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020527AE)) { return; }
            L_20527AE:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020527A0, 0x01, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052730, true);
                goto L_2052730;
            }
        }
    }
}
