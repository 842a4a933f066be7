/*
 * Runs one guest ARM routine against the emulated registers in ctx, the Memory bus and the
 * Scheduler cycle counter. It saves R2–R6 and LR in a 24-byte stack frame and keeps the incoming
 * R0 pointer in R4. It then branches on the halfwords at R0+2 and R0+4 and on the words at
 * 0x0227B4C0+80 and +28. Depending on those values it writes 9, 6, 5 or 4 into the word at
 * 0x0227B4C0+28, calls other routines, or calls through a function pointer read from
 * 0x0227B4C0+40, passing the original R0. Paths that finish normally leave through one of five
 * epilogues that differ only in the address given to JumpError.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its argument in ctx.R0. Return addresses written to R14 have bit 0 set, which
        /// marks a Thumb return; exitTarget is the caller's LR with that bit cleared, and each
        /// epilogue uses it to tell a plain return from a jump elsewhere.
        /// </summary>
        public static void FUN_020D7A98(RecompContext ctx) {
            Recomp.NoteEntry(0x020D7A98);
            // Captured before any call overwrites R14, so the epilogues compare the popped return
            // address with the caller's LR and not with whatever a callee left in R14.
            uint exitTarget = ctx.R14 & ~1u;
            // When Recomp has a resume pending, control skips the prologue and jumps to the label
            // whose address TakePendingResume accepts. Because the prologue is not run again, the
            // 24-byte frame must already be on the stack for the epilogue at the end of that path
            // to pop the right values.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D7AB2)) goto L0;
                if (Recomp.TakePendingResume(0x020D7ABA)) goto L1;
                if (Recomp.TakePendingResume(0x020D7AD6)) goto L2;
                if (Recomp.TakePendingResume(0x020D7AEE)) goto L3;
                if (Recomp.TakePendingResume(0x020D7AF2)) goto L4;
                if (Recomp.TakePendingResume(0x020D7AF6)) goto L5;
                if (Recomp.TakePendingResume(0x020D7B02)) goto L6;
                if (Recomp.TakePendingResume(0x020D7B0A)) goto L7;
                if (Recomp.TakePendingResume(0x020D7B0C)) goto L8;
                if (Recomp.TakePendingResume(0x020D7B0E)) goto L9;
                if (Recomp.TakePendingResume(0x020D7B16)) goto L10;
                if (Recomp.TakePendingResume(0x020D7B18)) goto L11;
                if (Recomp.TakePendingResume(0x020D7B2A)) goto L12;
                if (Recomp.TakePendingResume(0x020D7B3C)) goto L13;
                if (Recomp.TakePendingResume(0x020D7B44)) goto L14;
                if (Recomp.TakePendingResume(0x020D7B48)) goto L15;
                if (Recomp.TakePendingResume(0x020D7B4A)) goto L16;
                if (Recomp.TakePendingResume(0x020D7B58)) goto L17;
                if (Recomp.TakePendingResume(0x020D7B5A)) goto L18;
                if (Recomp.TakePendingResume(0x020D7B6A)) goto L19;
            }
            // Charges the first block's fetch cost, then polls the scheduler so that due events
            // run before the routine touches memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7A80, 4) + CPUTiming.FetchCycles(0x020D7AA0, 1);
            Recomp.NoteBlock(ctx, 0x020D7A98);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D7A98);
            }
            // Prologue: R2, R3, R4, R5, R6 and LR go to SP, SP+4 … SP+20, lowest register at the
            // lowest address. Every epilogue reads them back in this layout.
            var oldSpV7A = ctx.R13; ctx.R13 -= 24;
            Memory.Write32(ctx.R13, ctx.R2);
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            Memory.Write32(ctx.R13 + 8, ctx.R4);
            Memory.Write32(ctx.R13 + 12, ctx.R5);
            Memory.Write32(ctx.R13 + 16, ctx.R6);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            // The six stores are charged as one run, so SequentialSaving is taken off the cycle
            // count; each epilogue does the same for its six loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSpV7A - 24, 6, true);
            ctx.R13 = oldSpV7A - 24;
            // R4 keeps the argument pointer for the whole routine: L1 reads argument+4 through it,
            // and L16 and L18 pass it as R0 to the function pointer.
            ctx.R4 = ctx.R0;
            // A zero halfword at argument+2 skips the checks and the call and goes straight to the
            // second dispatch at L1.
            ctx.R0 = Halfword(ctx.R4 + 2);
            var loaded = ctx.R0;
            ctx.Z = loaded == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7ABA);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AA0, 2);
            // A nonzero value is compared with 15, 9 and 13 in turn, and any match returns at once
            // through L19 with no state change. Each compare models CMP flags: C is set when there
            // is no borrow (R0 >= constant) and V on signed overflow.
            var dptB = ctx.R0;
            var dosB = 15u;
            var resB = dptB - dosB;
            ctx.N = (int)(resB) < 0;
            ctx.Z = resB == 0;
            ctx.C = dptB >= dosB;
            ctx.V = (int)((dptB ^ dosB) & (dptB ^ resB)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B6A);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AA0, 2);
            var dpt = ctx.R0;
            var dos = 9u;
            var res = dpt - dos;
            ctx.N = (int)(res) < 0;
            ctx.Z = res == 0;
            ctx.C = dpt >= dos;
            ctx.V = (int)((dpt ^ dos) & (dpt ^ res)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B6A);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AA0, 2);
            var dpt13 = ctx.R0;
            var dos13 = 13u;
            var res13 = dpt13 - dos13;
            ctx.N = (int)(res13) < 0;
            ctx.Z = res13 == 0;
            ctx.C = dpt13 >= dos13;
            ctx.V = (int)((dpt13 ^ dos13) & (dpt13 ^ res13)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B6A);
                goto L19;
            }
            // Any other nonzero value calls FUN_020D71AC with R0 still holding that halfword and
            // R4 the argument pointer.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AA0, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC);
            // R14 gets the return address with bit 0 set, while PushActiveCall and TryResumeAt use
            // the even address. If Recomp reports unwinding after the call and TryResumeAt rejects
            // that address, the method returns at once and runs none of the code below.
            ctx.R14 = 0x020D7AB3;
            Recomp.PushActiveCall(0x020D7AB2);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7AB2)) {
                return;
            }
            // Resume point after FUN_020D71AC: it writes 9 into the word at 0x0227B4C0+28 and then
            // returns.
            L0:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7AA0, 4);
            // The address is a literal-pool word, so a word-read cost at 0x020D7B6C is charged
            // even though the value is written here as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7B6C);
            ctx.R0 = 0x0227B4C0;
            var dos7 = 9u;
            ctx.N = (int)(dos7) < 0;
            ctx.Z = dos7 == 0;
            ctx.R1 = dos7;
            Memory.Write32(ctx.R0 + 28, ctx.R1);
            // Epilogue: R2–R6 and the return address are read back from the frame and the 24 bytes
            // are released. The branch target is the popped word, not ctx.R14.
            var oldSp = ctx.R13;
            var oldSp2 = oldSp;
            ctx.R2 = Memory.Read32(oldSp2);
            ctx.R3 = Memory.Read32(oldSp2 + 4);
            ctx.R4 = Memory.Read32(oldSp2 + 8);
            ctx.R5 = Memory.Read32(oldSp2 + 12);
            ctx.R6 = Memory.Read32(oldSp2 + 16);
            var tgt = Memory.Read32(oldSp2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSp2, 6, false);
            ctx.R13 = oldSp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
            // A target equal to the caller's LR is a plain return. A target matching a label in
            // this routine continues at that label, which models a branch back into the body.
            if ((tgt & ~1u) != exitTarget) {
                switch (tgt & ~1u) {
                    case 0x020D7ABA: goto L1;
                    case 0x020D7AD6: goto L2;
                    case 0x020D7AEE: goto L3;
                    case 0x020D7AF2: goto L4;
                    case 0x020D7AF6: goto L5;
                    case 0x020D7B0C: goto L8;
                    case 0x020D7B0E: goto L9;
                    case 0x020D7B18: goto L11;
                    case 0x020D7B4A: goto L16;
                    case 0x020D7B58: goto L17;
                    case 0x020D7B5A: goto L18;
                    case 0x020D7B6A: goto L19;
                }
                // Targets from 0x020D7A9A to 0x020D7B7B that match no label throw. The unsigned
                // subtraction wraps any address below the start to a large value, so it fails the
                // test; for example 0x020D7A00 - 0x020D7A9A = 0xFFFFFF66.
                if ((tgt & ~1u) - 0x020D7A9A < 0xE2) {
                    throw Recomp.JumpError("FUN_020D7A98", 0x020D7AB8, tgt);
                }
                // Any other target is handed to IndirectJump, and TailJump then receives the R14
                // value read before that jump together with exitTarget.
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tgt);
                Recomp.TailJump(ctx, savedLr, exitTarget);
            }
            // Bit 5 of the CPSR is the Thumb state bit. It is copied from bit 0 of the return
            // address so the caller resumes in the instruction set its return address names.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((tgt & 1u) << 5), 0xFF);
            return;
            // Second dispatch, on the halfword at argument+4 minus 10. The unsigned compare with 3
            // sends anything above 3 to L19, so only raw values 10 to 13 go on; a raw 7 gives
            // 0xFFFFFFFD, which is also above 3.
            L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AA0, 3) + CPUTiming.FetchCycles(0x020D7AC0, 1);
            ctx.R0 = Halfword(ctx.R4 + 4);
            ctx.R0 -= 10;
            var dpt3 = ctx.R0;
            var dos3 = 3u;
            var res3 = dpt3 - dos3;
            ctx.N = (int)(res3) < 0;
            ctx.Z = res3 == 0;
            ctx.C = dpt3 >= dos3;
            ctx.V = (int)((dpt3 ^ dos3) & (dpt3 ^ res3)) < 0;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B6A);
                goto L19;
            }
            // Jump-table lookup: the index is doubled, then 0x020D7AC8 and 6 are added, so index 2
            // reads the halfword at 0x020D7AD2. Each entry is a signed offset from 0x020D7AD0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AC0, 6);
            var dpt2 = ctx.R0;
            var dos2 = ctx.R0;
            var res2 = dpt2 + dos2;
            ctx.V = (int)((dpt2 ^ res2) & (dos2 ^ res2)) < 0;
            ctx.R0 = res2;
            ctx.R0 += 0x020D7AC8;
            ctx.R0 = Halfword(ctx.R0 + 6);
            // Shifting left 16 and then arithmetically right 16 sign-extends the halfword, so
            // 0xFFFE becomes -2 and an entry can point backwards.
            ctx.R0 <<= 16;
            var _signExt0ACC8 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)(_signExt0ACC8) < 0;
            ctx.Z = _signExt0ACC8 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = _signExt0ACC8;
            // Only two destinations are accepted: L19, or falling through to L2. Any other table
            // entry throws SwitchError.
            var tail7 = 0x020D7AD0 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(tail7);
            switch (tail7 & ~1u) {
                default: throw Recomp.SwitchError("FUN_020D7A98", 0x020D7ACC, tail7);
                case 0x020D7B6A:
                    goto L19;
                case 0x020D7AD6:
                    break;
            }
            // R5 is set to 0x0227B4C0 here and keeps that base through L11 and L16. The word at
            // +80 must be 3 for the state checks below; any other value goes to L11 with that
            // value still in R0.
            L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AC0, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7B6C);
            ctx.R5 = 0x0227B4C0;
            ctx.R0 = Word(ctx.R5 + 80);
            var resSpV1CB5C = ctx.R0 - 3u;
            ctx.Z = resSpV1CB5C == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B18);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AC0, 1) + CPUTiming.FetchCycles(0x020D7AE0, 2);
            // With +80 equal to 3, the word at +28 decides the path. A 6 returns at once, a value
            // other than 4 goes to L18, which stores 4, and a 4 goes on through L3 to L5.
            ctx.R0 = Word(ctx.R5 + 28);
            var cmpState = ctx.R0;
            var dosState = 6u;
            var resState = cmpState - dosState;
            ctx.N = (int)(resState) < 0;
            ctx.Z = resState == 0;
            ctx.C = cmpState >= dosState;
            ctx.V = (int)((cmpState ^ dosState) & (cmpState ^ resState)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B6A);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AE0, 2);
            var resFour = ctx.R0 - 4u;
            ctx.Z = resFour == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B5A);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AE0, 2);
            var resSix = ctx.R0 - 6u;
            ctx.Z = resSix == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AE0, 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B0C);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7AEE);
            // Entered with the +28 value in R0: a 4 goes to L5, and anything else drops into L4.
            L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AE0, 2);
            var cmp4 = ctx.R0;
            var dos4 = 4u;
            var res4 = cmp4 - dos4;
            ctx.Z = res4 == 0;
            ctx.C = cmp4 >= dos4;
            ctx.V = (int)((cmp4 ^ dos4) & (cmp4 ^ res4)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7AF6);
                goto L5;
            }
            // L4 hands a result of 0 in R0 to L9. It is also reached from L7 after FUN_020D71AC,
            // and like the entry block it polls the scheduler at its start.
            L4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AE0, 2);
            Recomp.NoteBlock(ctx, 0x020D7AF2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D7AF2);
            }
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B0E);
            goto L9;
            // L5 moves the word at +28 from 4 to 6, then calls FUN_0200C3B0 with R0 = 0x0227C240
            // and R1 = 13.
            L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7AE0, 5) + CPUTiming.FetchCycles(0x020D7B00, 1);
            ctx.R0 = 6;
            Memory.Write32(ctx.R5 + 28, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7B70);
            ctx.R0 = 0x0227C240;
            var dos5 = 13u;
            ctx.N = (int)(dos5) < 0;
            ctx.Z = dos5 == 0;
            ctx.R1 = dos5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C3B0);
            ctx.R14 = 0x020D7B03;
            Recomp.PushActiveCall(0x020D7B02);
            Funcs.FUN_0200C3B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B02)) {
                return;
            }
            // Tests the result of FUN_0200C3B0. Zero goes to L8. Nonzero calls FUN_020D71AC and
            // then returns to L4, which clears R0.
            L6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B00, 2);
            var cmp6 = ctx.R0;
            var dos6 = 0u;
            var res6 = cmp6 - dos6;
            ctx.N = (int)(res6) < 0;
            ctx.Z = res6 == 0;
            ctx.C = cmp6 >= dos6;
            ctx.V = (int)((cmp6 ^ dos6) & (cmp6 ^ res6)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B0C);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B00, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC);
            ctx.R14 = 0x020D7B0B;
            Recomp.PushActiveCall(0x020D7B0A);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B0A)) {
                return;
            }
            L7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B00, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7AF2);
            goto L4;
            // L8 sets R0 to 1, so L9 returns without calling FUN_020D80AC. For example, with +80 =
            // 3, +28 = 4 and FUN_0200C3B0 returning 0, the word at +28 ends at 6, R0 becomes 1 and
            // the routine returns.
            L8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B00, 1);
            ctx.R0 = 1;
            // L9 tests the flag in R0. Nonzero returns through L19; zero calls FUN_020D80AC and
            // returns through the L10 epilogue.
            L9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B00, 2);
            var cmp8 = ctx.R0;
            var dos8 = 0u;
            var res8 = cmp8 - dos8;
            ctx.N = (int)(res8) < 0;
            ctx.Z = res8 == 0;
            ctx.C = cmp8 >= dos8;
            ctx.V = (int)((cmp8 ^ dos8) & (cmp8 ^ res8)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B6A);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B00, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D80AC);
            ctx.R14 = 0x020D7B17;
            Recomp.PushActiveCall(0x020D7B16);
            Funcs.FUN_020D80AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B16)) {
                return;
            }
            L10:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7B00, 1);
            var oldSp5 = ctx.R13;
            var oldSp25 = oldSp5;
            ctx.R2 = Memory.Read32(oldSp25);
            ctx.R3 = Memory.Read32(oldSp25 + 4);
            ctx.R4 = Memory.Read32(oldSp25 + 8);
            ctx.R5 = Memory.Read32(oldSp25 + 12);
            ctx.R6 = Memory.Read32(oldSp25 + 16);
            var tgt5 = Memory.Read32(oldSp25 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSp25, 6, false);
            ctx.R13 = oldSp5 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt5, (tgt5 & 1) != 0);
            // Same return check as the first epilogue; only the address passed to JumpError
            // differs.
            if ((tgt5 & ~1u) != exitTarget) {
                switch (tgt5 & ~1u) {
                    case 0x020D7ABA: goto L1;
                    case 0x020D7AD6: goto L2;
                    case 0x020D7AEE: goto L3;
                    case 0x020D7AF2: goto L4;
                    case 0x020D7AF6: goto L5;
                    case 0x020D7B0C: goto L8;
                    case 0x020D7B0E: goto L9;
                    case 0x020D7B18: goto L11;
                    case 0x020D7B4A: goto L16;
                    case 0x020D7B58: goto L17;
                    case 0x020D7B5A: goto L18;
                    case 0x020D7B6A: goto L19;
                }
                if ((tgt5 & ~1u) - 0x020D7A9A < 0xE2) {
                    throw Recomp.JumpError("FUN_020D7A98", 0x020D7B16, tgt5);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tgt5);
                Recomp.TailJump(ctx, savedLr, exitTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((tgt5 & 1u) << 5), 0xFF);
            return;
            // L11 is reached with the word at +80 in R0. Any value other than 5 goes to L18; a 5
            // calls FUN_01FF98E8 with R0 = 0x0227CA60, R1 = 0 and R2 = 0x820.
            L11:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B00, 2);
            var resFive = ctx.R0 - 5u;
            ctx.Z = resFive == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B5A);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B00, 2) + CPUTiming.FetchCycles(0x020D7B20, 5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7B74);
            ctx.R6 = 0x0227CA60;
            ctx.R2 = 0x82;
            var rD = ctx.R6;
            var dosD = 0u;
            var resD = rD + dosD;
            ctx.V = (int)((rD ^ resD) & (dosD ^ resD)) < 0;
            ctx.R0 = resD;
            ctx.R1 = 0;
            // 0x82 shifted left by 4 gives 0x820 (2080). C takes the last bit shifted out, which
            // is bit 28 of the original value.
            var shifted = ctx.R2 << 4;
            ctx.N = (int)(shifted) < 0;
            ctx.Z = shifted == 0;
            ctx.C = (ctx.R2 & 0x10000000) != 0;
            ctx.R2 = shifted;
            // The call to FUN_01FF98E8 is charged a flat 2 cycles, not JumpCycles.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020D7B2B;
            Recomp.PushActiveCall(0x020D7B2A);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B2A)) {
                return;
            }
            L12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B20, 9);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7B78);
            ctx.R0 = 0x021135C8;
            ctx.R1 = 13u;
            // The word read from 0x021135C8 is stored at [SP] as the stack argument for
            // FUN_0200BB80. That is the slot where the prologue saved R2, so the epilogue later
            // loads this value into R2.
            ctx.R0 = Word(ctx.R0);
            ctx.R2 = 3u;
            Memory.Write32(ctx.R13, ctx.R0);
            var rE = ctx.R6;
            var dosE = 0u;
            var resE = rE + dosE;
            ctx.C = resE < rE;
            ctx.V = (int)((rE ^ resE) & (dosE ^ resE)) < 0;
            ctx.R0 = resE;
            // The register arguments are R0 = 0x0227CA60 (from R6), R1 = 13, R2 = 3 and R3 = 204.
            ctx.R3 = 204;
            ctx.N = (int)(ctx.R3) < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BB80);
            ctx.R14 = 0x020D7B3D;
            Recomp.PushActiveCall(0x020D7B3C);
            Funcs.FUN_0200BB80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B3C)) {
                return;
            }
            // A zero result from FUN_0200BB80 goes to L16. A nonzero result calls FUN_020D71AC and
            // then FUN_020D80AC, in that order, and returns through L15.
            L13:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B20, 2);
            var cmp12 = ctx.R0;
            var dos12 = 0u;
            var res12 = cmp12 - dos12;
            ctx.N = (int)(res12) < 0;
            ctx.Z = res12 == 0;
            ctx.C = cmp12 >= dos12;
            ctx.V = (int)((cmp12 ^ dos12) & (cmp12 ^ res12)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B4A);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B40, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC);
            ctx.R14 = 0x020D7B45;
            Recomp.PushActiveCall(0x020D7B44);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B44)) {
                return;
            }
            L14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B40, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D80AC);
            ctx.R14 = 0x020D7B49;
            Recomp.PushActiveCall(0x020D7B48);
            Funcs.FUN_020D80AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B48)) {
                return;
            }
            L15:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7B40, 1);
            var oldSp11 = ctx.R13;
            var oldSp211 = oldSp11;
            ctx.R2 = Memory.Read32(oldSp211);
            ctx.R3 = Memory.Read32(oldSp211 + 4);
            ctx.R4 = Memory.Read32(oldSp211 + 8);
            ctx.R5 = Memory.Read32(oldSp211 + 12);
            ctx.R6 = Memory.Read32(oldSp211 + 16);
            var tgt11 = Memory.Read32(oldSp211 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSp211, 6, false);
            ctx.R13 = oldSp11 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt11, (tgt11 & 1) != 0);
            if ((tgt11 & ~1u) != exitTarget) {
                switch (tgt11 & ~1u) {
                    case 0x020D7ABA: goto L1;
                    case 0x020D7AD6: goto L2;
                    case 0x020D7AEE: goto L3;
                    case 0x020D7AF2: goto L4;
                    case 0x020D7AF6: goto L5;
                    case 0x020D7B0C: goto L8;
                    case 0x020D7B0E: goto L9;
                    case 0x020D7B18: goto L11;
                    case 0x020D7B4A: goto L16;
                    case 0x020D7B58: goto L17;
                    case 0x020D7B5A: goto L18;
                    case 0x020D7B6A: goto L19;
                }
                if ((tgt11 & ~1u) - 0x020D7A9A < 0xE2) {
                    throw Recomp.JumpError("FUN_020D7A98", 0x020D7B48, tgt11);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tgt11);
                Recomp.TailJump(ctx, savedLr, exitTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((tgt11 & 1u) << 5), 0xFF);
            return;
            // L16 stores 5 at 0x0227B4C0+28 through R5 and then reads a function pointer from +40.
            // A zero pointer returns without a call.
            L16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B40, 5);
            ctx.R0 = 5;
            Memory.Write32(ctx.R5 + 28, ctx.R0);
            ctx.R1 = Word(ctx.R5 + 40);
            var dpt17 = ctx.R1;
            var dos17 = 0u;
            var res17 = dpt17 - dos17;
            ctx.N = (int)(res17) < 0;
            ctx.Z = res17 == 0;
            ctx.C = dpt17 >= dos17;
            ctx.V = (int)((dpt17 ^ dos17) & (dpt17 ^ res17)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B6A);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B40, 2);
            // Adding 0 works as a flag-setting move: R0 receives the argument pointer from R4 as
            // the callee's first argument.
            var rF = ctx.R4;
            var dosF = 0u;
            var resF = rF + dosF;
            ctx.N = (int)(resF) < 0;
            ctx.Z = resF == 0;
            ctx.C = resF < rF;
            ctx.V = (int)((rF ^ resF) & (dosF ^ resF)) < 0;
            ctx.R0 = resF;
            var tail17 = ctx.R1;
            ctx.R14 = 0x020D7B59;
            Scheduler.Cycles += CPUTiming.JumpCycles(tail17, (tail17 & 1) != 0);
            ctx.R14 = 0x020D7B59;
            // The pointer read from memory is resolved by LookupFunc at run time. Its bit 0
            // selects the instruction set used in JumpCycles, and the resume check uses
            // 0x020D7B58.
            Recomp.LookupFunc(tail17).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B58)) {
                return;
            }
            L17:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7B40, 1);
            var oldSp17 = ctx.R13;
            var oldSp217 = oldSp17;
            ctx.R2 = Memory.Read32(oldSp217);
            ctx.R3 = Memory.Read32(oldSp217 + 4);
            ctx.R4 = Memory.Read32(oldSp217 + 8);
            ctx.R5 = Memory.Read32(oldSp217 + 12);
            ctx.R6 = Memory.Read32(oldSp217 + 16);
            var tgt17 = Memory.Read32(oldSp217 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSp217, 6, false);
            ctx.R13 = oldSp17 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt17, (tgt17 & 1) != 0);
            if ((tgt17 & ~1u) != exitTarget) {
                switch (tgt17 & ~1u) {
                    case 0x020D7ABA: goto L1;
                    case 0x020D7AD6: goto L2;
                    case 0x020D7AEE: goto L3;
                    case 0x020D7AF2: goto L4;
                    case 0x020D7AF6: goto L5;
                    case 0x020D7B0C: goto L8;
                    case 0x020D7B0E: goto L9;
                    case 0x020D7B18: goto L11;
                    case 0x020D7B4A: goto L16;
                    case 0x020D7B58: goto L17;
                    case 0x020D7B5A: goto L18;
                    case 0x020D7B6A: goto L19;
                }
                if ((tgt17 & ~1u) - 0x020D7A9A < 0xE2) {
                    throw Recomp.JumpError("FUN_020D7A98", 0x020D7B58, tgt17);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tgt17);
                Recomp.TailJump(ctx, savedLr, exitTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((tgt17 & 1u) << 5), 0xFF);
            return;
            // L18 is the fallback when +80 is neither 3 nor 5, or when +28 is neither 4 nor 6. It
            // stores 4 at +28 using the literal address rather than R5, then calls the +40
            // function pointer with the argument pointer if that pointer is nonzero.
            L18:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B40, 3) + CPUTiming.FetchCycles(0x020D7B60, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7B6C);
            ctx.R0 = 0x0227B4C0;
            ctx.R1 = 4u;
            Memory.Write32(ctx.R0 + 28, ctx.R1);
            ctx.R1 = Word(ctx.R0 + 40);
            var dpt18 = ctx.R1;
            var dos18 = 0u;
            var res18 = dpt18 - dos18;
            ctx.N = (int)(res18) < 0;
            ctx.Z = res18 == 0;
            ctx.C = dpt18 >= dos18;
            ctx.V = (int)((dpt18 ^ dos18) & (dpt18 ^ res18)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B6A);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7B60, 2);
            var rF8 = ctx.R4;
            var dosF8 = 0u;
            var resF8 = rF8 + dosF8;
            ctx.N = (int)(resF8) < 0;
            ctx.Z = resF8 == 0;
            ctx.C = resF8 < rF8;
            ctx.V = (int)((rF8 ^ resF8) & (dosF8 ^ resF8)) < 0;
            ctx.R0 = resF8;
            var tail19 = ctx.R1;
            ctx.R14 = 0x020D7B6B;
            Scheduler.Cycles += CPUTiming.JumpCycles(tail19, (tail19 & 1) != 0);
            ctx.R14 = 0x020D7B6B;
            // As in L16, the call target comes from memory, and the resume check uses 0x020D7B6A.
            Recomp.LookupFunc(tail19).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B6A)) {
                return;
            }
            // L19 is the common return for all early exits and for the path after the L18 call; it
            // pops the frame and makes no state change of its own.
            L19:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7B60, 1);
            var oldSp19 = ctx.R13;
            var oldSp219 = oldSp19;
            ctx.R2 = Memory.Read32(oldSp219);
            ctx.R3 = Memory.Read32(oldSp219 + 4);
            ctx.R4 = Memory.Read32(oldSp219 + 8);
            ctx.R5 = Memory.Read32(oldSp219 + 12);
            ctx.R6 = Memory.Read32(oldSp219 + 16);
            var tgt19 = Memory.Read32(oldSp219 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSp219, 6, false);
            ctx.R13 = oldSp19 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt19, (tgt19 & 1) != 0);
            if ((tgt19 & ~1u) != exitTarget) {
                switch (tgt19 & ~1u) {
                    case 0x020D7ABA: goto L1;
                    case 0x020D7AD6: goto L2;
                    case 0x020D7AEE: goto L3;
                    case 0x020D7AF2: goto L4;
                    case 0x020D7AF6: goto L5;
                    case 0x020D7B0C: goto L8;
                    case 0x020D7B0E: goto L9;
                    case 0x020D7B18: goto L11;
                    case 0x020D7B4A: goto L16;
                    case 0x020D7B58: goto L17;
                    case 0x020D7B5A: goto L18;
                    case 0x020D7B6A: goto L19;
                }
                // Out-of-place targets inside the routine are reported with 0x020D7B6A, the
                // address of this epilogue.
                if ((tgt19 & ~1u) - 0x020D7A9A < 0xE2) {
                    throw Recomp.JumpError("FUN_020D7A98", 0x020D7B6A, tgt19);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tgt19);
                Recomp.TailJump(ctx, savedLr, exitTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((tgt19 & 1u) << 5), 0xFF);
        }
    }
}
