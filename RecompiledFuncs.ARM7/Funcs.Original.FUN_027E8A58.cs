/*
 * Emulates the guest ARM routine at 0x027E8A58, which is 41847384 in decimal; every address in
 * this file uses that decimal form. It saves R4–R10 and LR, then writes starting values into a
 * record reached through a pointer loaded from a literal word. Along the way it calls a series of
 * helper routines in a fixed order, and it ends by storing 1 to the record's first halfword. Each
 * helper call is bracketed by PushActiveCall/PopActiveCall and followed by an unwinding check, and
 * each return point has a resume label, so an unwound run can re-enter mid-body through the
 * TakePendingResume dispatch. Scheduler.Cycles is charged per block, and pending events are
 * serviced once it reaches NextEvent.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// The caller's R0 is kept in R10 as a flags word: bit 1 decides whether FUN_027E3D3C runs
        /// near the end, and the whole value is stored at record offset 200.
        /// </summary>
        public static void FUN_027E8A58(RecompContext ctx) {
            Recomp.NoteEntry(41847384);
            // block_lr is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped LR against it to tell an ordinary return from a jump elsewhere.
            uint block_lr = ctx.R14 & ~1u;
            // When a resume is pending, the first listed return address that TakePendingResume
            // accepts picks the label to jump to, which bypasses the prologue entirely.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41847420)) { goto resume_41847420; }
                if (Recomp.TakePendingResume(41847448)) { goto resume_41847448; }
                if (Recomp.TakePendingResume(41847452)) { goto resume_41847452; }
                if (Recomp.TakePendingResume(41847604)) { goto resume_41847604; }
                if (Recomp.TakePendingResume(41847608)) { goto resume_41847608; }
                if (Recomp.TakePendingResume(41847680)) { goto resume_41847680; }
                if (Recomp.TakePendingResume(41847696)) { goto resume_41847696; }
                if (Recomp.TakePendingResume(41847704)) { goto resume_41847704; }
                if (Recomp.TakePendingResume(41847740)) { goto resume_41847740; }
                if (Recomp.TakePendingResume(41847744)) { goto resume_41847744; }
                if (Recomp.TakePendingResume(41847756)) { goto resume_41847756; }
                if (Recomp.TakePendingResume(41847760)) { goto resume_41847760; }
                if (Recomp.TakePendingResume(41847776)) { goto resume_41847776; }
            }
            Scheduler.Cycles += 56;
            Recomp.NoteBlock(ctx, 41847384);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41847384); }
            // Emulates an eight-register push into a 32-byte frame: R4–R10 go at offsets 0–24 and
            // LR at 28, the same layout the epilogue reads back. SequentialSaving then subtracts
            // the saving for the sequential burst of stores.
            uint _t41847384 = ctx.R13;
            uint _sp41847384 = _t41847384 - 32;
            Write32(_sp41847384, ctx.R4);
            Write32(_sp41847384 + 4, ctx.R5);
            Write32(_sp41847384 + 8, ctx.R6);
            Write32(_sp41847384 + 12, ctx.R7);
            Write32(_sp41847384 + 16, ctx.R8);
            Write32(_sp41847384 + 20, ctx.R9);
            Write32(_sp41847384 + 24, ctx.R10);
            Write32(_sp41847384 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp41847384, 8);
            ctx.R13 = _t41847384 - 32;
            // R1 is the pointer read from the literal at 41847788, just past this routine's code.
            // R9, the word at +1360, is the record base for nearly every later store. R6, the word
            // at +1356, is the base of the table filled by the loop below. R5 = 0 and R4 = 1 serve
            // as the constant zero and one for the stores.
            ctx.R1 = Word(41847788u);
            ctx.R5 = 0;
            ctx.R9 = Word(ctx.R1 + 1360u);
            ctx.R10 = ctx.R0;
            ctx.R6 = Word(ctx.R1 + 1356u);
            ctx.R4 = 1;
            // R7 starts at 0 and becomes 1 only on the path that clears offset 12; it later
            // decides whether FUN_027E840C is called.
            ctx.R7 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847420;
            Recomp.PushActiveCall(41847420);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847420)) { return; }
            resume_41847420:
            Scheduler.Cycles += 18;
            ctx.R1 = Word(ctx.R9 + 12u);
            // R8 keeps the value FUN_037FE584 returned so that it can be handed to FUN_037FE598
            // after the field writes.
            ctx.R8 = ctx.R0;
            // This is an ARM CMP of the word at record offset 12 with 1. Only an exact 1 falls
            // through to the clearing path; any other value, including 0, skips ahead to
            // L_027E8B6C.
            do { uint _dp = ctx.R1;
            uint _dr = _dp - 1;
            ctx.N = (int)_dr < 0; ctx.Z = _dr == 0;
            ctx.C = _dp >= 1; ctx.V = (int)((_dp ^ 1) & (_dp ^ _dr)) < 0;
            } while (false);
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E8B6C;
            }
            Scheduler.Cycles += 26;
            // Offset 12 was 1, so it is reset to 0 and R7 becomes 1. FUN_027E6790 and then
            // FUN_027E1618 run before the common path.
            Write32(ctx.R9 + 12u, ctx.R7);
            ctx.R7 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847448;
            Recomp.PushActiveCall(41847448);
            Funcs.FUN_027E6790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847448)) { return; }
            resume_41847448:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847452;
            Recomp.PushActiveCall(41847452);
            Funcs.FUN_027E1618(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847452)) { return; }
            resume_41847452:
            L_027E8B6C:
            Scheduler.Cycles += 502;
            // Common path. R12 = R9 + 256 reaches offsets above 255, so this store lands at record
            // offset 386 and the later R12 + 150 store lands at 406.
            ctx.R12 = ctx.R9 + 256u;
            Write16(ctx.R12 + 130u, (ushort)ctx.R5);
            Write16(ctx.R9 + 134u, (ushort)ctx.R5);
            Write32(ctx.R9 + 20u, ctx.R5);
            Write32(ctx.R9 + 16u, ctx.R5);
            Write32(ctx.R9 + 28u, ctx.R5);
            Write16(ctx.R9 + 206u, (ushort)ctx.R5);
            Write16(ctx.R9 + 194u, (ushort)ctx.R5);
            // Offsets 88 and 90 get 1 and offset 92 gets 6. These are then read back together with
            // the just-zeroed offsets 146, 148, 152 and 154, and copied in offset order to R9 +
            // 1984 through R9 + 1996. Offset 156 is zeroed but not copied.
            Write16(ctx.R9 + 88u, (ushort)ctx.R4);
            Write16(ctx.R9 + 90u, (ushort)ctx.R4);
            ctx.R0 = 6;
            Write16(ctx.R9 + 92u, (ushort)ctx.R0);
            Write16(ctx.R9 + 152u, (ushort)ctx.R5);
            Write16(ctx.R9 + 146u, (ushort)ctx.R5);
            Write16(ctx.R9 + 148u, (ushort)ctx.R5);
            Write16(ctx.R9 + 154u, (ushort)ctx.R5);
            Write16(ctx.R9 + 156u, (ushort)ctx.R5);
            ctx.R0 = Halfword(ctx.R9 + 88u);
            ctx.R3 = ctx.R9 + 1792u;
            Write16(ctx.R3 + 192u, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R9 + 90u);
            ctx.R1 = ctx.R5;
            Write16(ctx.R3 + 194u, (ushort)ctx.R0);
            ctx.R2 = Halfword(ctx.R9 + 92u);
            // FUN_037FE878 receives R0 = R9 + 412, R1 = 0 and R2 = 80; the word at 408 and the
            // halfword at 406 are cleared just before the call.
            ctx.R0 = ctx.R9 + 412u;
            Write16(ctx.R3 + 196u, (ushort)ctx.R2);
            ctx.R14 = Halfword(ctx.R9 + 152u);
            ctx.R2 = 80;
            Write16(ctx.R3 + 202u, (ushort)ctx.R14);
            ctx.R14 = Halfword(ctx.R9 + 146u);
            Write16(ctx.R3 + 198u, (ushort)ctx.R14);
            ctx.R14 = Halfword(ctx.R9 + 148u);
            Write16(ctx.R3 + 200u, (ushort)ctx.R14);
            ctx.R14 = Halfword(ctx.R9 + 154u);
            Write16(ctx.R3 + 204u, (ushort)ctx.R14);
            Write32(ctx.R9 + 408u, ctx.R5);
            Write16(ctx.R12 + 150u, (ushort)ctx.R5);
            Scheduler.Cycles += 4;
            ctx.R14 = 41847604;
            Recomp.PushActiveCall(41847604);
            Funcs.FUN_037FE878(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847604)) { return; }
            resume_41847604:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847608;
            Recomp.PushActiveCall(41847608);
            Funcs.FUN_027E1730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847608)) { return; }
            resume_41847608:
            Scheduler.Cycles += 226;
            // Halfwords 64, 66 and 68 become 260, 240 and 1000, and offset 72 gets 524 − R4 = 523.
            // Offsets 76–84 are cleared, and R0 + 238 with R0 = R9 + 256 puts 1 at offset 494.
            ctx.R0 = 260;
            Write16(ctx.R9 + 64u, (ushort)ctx.R0);
            ctx.R0 = 240;
            Write16(ctx.R9 + 66u, (ushort)ctx.R0);
            ctx.R0 = 1000;
            Write16(ctx.R9 + 68u, (ushort)ctx.R0);
            Write16(ctx.R9 + 70u, (ushort)ctx.R5);
            ctx.R0 = 524u - ctx.R4;
            Write32(ctx.R9 + 72u, ctx.R0);
            Write32(ctx.R9 + 76u, ctx.R5);
            Write32(ctx.R9 + 80u, ctx.R5);
            Write32(ctx.R9 + 84u, ctx.R5);
            Write16(ctx.R9 + 198u, (ushort)ctx.R5);
            ctx.R0 = ctx.R9 + 256u;
            Write16(ctx.R0 + 238u, (ushort)ctx.R4);
            // R0 is reloaded from R8, so FUN_037FE598 receives exactly what FUN_037FE584 returned.
            ctx.R0 = ctx.R8;
            Write32(ctx.R9 + 200u, ctx.R10);
            Scheduler.Cycles += 4;
            ctx.R14 = 41847680;
            Recomp.PushActiveCall(41847680);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847680)) { return; }
            resume_41847680:
            Scheduler.Cycles += 8;
            // R7 records whether the offset-12 path ran. If it did, FUN_027E840C is called with R0
            // = 65536 − 1 = 65535; otherwise the call is skipped.
            do { uint _dp = ctx.R7;
            uint _dr = _dp - 0;
            ctx.N = (int)_dr < 0; ctx.Z = _dr == 0;
            ctx.C = _dp >= 0; ctx.V = (int)((_dp ^ 0) & (_dp ^ _dr)) < 0;
            } while (false);
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E8B80;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = 65536u - ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847696;
            Recomp.PushActiveCall(41847696);
            Funcs.FUN_027E840C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847696)) { return; }
            resume_41847696:
            L_027E8B80:
            Scheduler.Cycles += 8;
            // Fill loop: R2 counts from 0 to 31, and each pass stores 32768 at R6 + R2×16 + 208,
            // setting the first word of 32 sixteen-byte entries. For example, R2 = 31 writes R6 +
            // 704. The loop repeats while R2 < 32 as a signed compare (N != V). Because the loop
            // head is its own block, the event check runs on every pass.
            ctx.R2 = 0;
            ctx.R1 = 32768u;
            resume_41847704:
            Scheduler.Cycles += 34;
            Recomp.NoteBlock(ctx, 41847704);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41847704); }
            ctx.R0 = ctx.R6 + (ctx.R2 << 4);
            ctx.R2 = ctx.R2 + 1;
            Write32(ctx.R0 + 208u, ctx.R1);
            do { uint _dp = ctx.R2;
            uint _dr = _dp - 32;
            ctx.N = (int)_dr < 0; ctx.Z = _dr == 0;
            ctx.C = _dp >= 32; ctx.V = (int)((_dp ^ 32) & (_dp ^ _dr)) < 0;
            } while (false);
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 22;
                goto resume_41847704;
            }
            Scheduler.Cycles += 16;
            // FUN_037FE7CC receives R0 = 1, R1 = R9 + 504 and R2 = 256.
            ctx.R1 = ctx.R9 + 504u;
            ctx.R0 = 1;
            ctx.R2 = 256;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847740;
            Recomp.PushActiveCall(41847740);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847740)) { return; }
            resume_41847740:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847744;
            Recomp.PushActiveCall(41847744);
            Funcs.FUN_027E2BE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847744)) { return; }
            resume_41847744:
            Scheduler.Cycles += 12;
            // 796 + 0x400 = 1820, so FUN_037FCE3C receives R9 + 1820.
            ctx.R0 = (ctx.R9 + 796u) + 0x400;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847756;
            Recomp.PushActiveCall(41847756);
            Funcs.FUN_037FCE3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847756)) { return; }
            resume_41847756:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847760;
            Recomp.PushActiveCall(41847760);
            Funcs.FUN_027E677C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847760)) { return; }
            resume_41847760:
            Scheduler.Cycles += 8;
            // TST of R10 bit 1: when the bit is set, the call to FUN_027E3D3C with R0 = 15 is
            // skipped; when it is clear, the call runs.
            do { var _x = ctx.R10 & 2u; ctx.N = (_x & 0x80000000) != 0; ctx.Z = _x == 0; } while (false);
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E8B40;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = 15;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847776;
            Recomp.PushActiveCall(41847776);
            Funcs.FUN_027E3D3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847776)) { return; }
            resume_41847776:
            L_027E8B40:
            do {
            Scheduler.Cycles += 28;
            // The last store writes R4, loaded with 1 at entry, to the record's first halfword.
            // The frame is then reloaded in push order, and SP moves back up by 32.
            Write16(ctx.R9 + 0u, (ushort)ctx.R4);
            uint _sr = ctx.R13;
            var _lp = _sr;
            ctx.R4 = Read32(_lp);
            ctx.R5 = Read32(_lp + 4);
            ctx.R6 = Read32(_lp + 8);
            ctx.R7 = Read32(_lp + 12);
            ctx.R8 = Read32(_lp + 16);
            ctx.R9 = Read32(_lp + 20);
            ctx.R10 = Read32(_lp + 24);
            ctx.R14 = Read32(_lp + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lp, 8);
            ctx.R13 = _sr + 32;
            // The popped LR decides the exit. If it equals block_lr, this is a plain return. If it
            // is one of this routine's own resume addresses, control re-enters the body. Any other
            // address inside the routine (41847386–41847787) raises JumpError. Anything else goes
            // through IndirectJump and then TailJump toward block_lr.
            uint _rp = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rp, (_rp & 1) != 0);
            if ((_rp & ~1u) == block_lr) break;
            switch (_rp & ~1u) {
            case 41847452u: goto resume_41847452;
            case 41847696u: goto resume_41847696;
            case 41847704u: goto resume_41847704;
            case 41847776u: goto resume_41847776;
            }
            if ((_rp & ~1u) - 41847386u < 402u) { throw Recomp.JumpError("FUN_027E8A58", 41847784u, _rp); }
            uint _retAddr = ctx.R14;
            Recomp.IndirectJump(ctx, _rp);
            Recomp.TailJump(ctx, _retAddr, block_lr);
            } while (false);
            // The CPSR Thumb bit (0x20) is set from bit 0 of the popped LR, as an interworking
            // return does.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
