/*
 * Three routines work on the shared RecompContext registers, emulated memory and the global
 * Scheduler cycle count. Each one pushes registers and its return address on the stack at R13,
 * calls other routines in Funcs, and pops them again at exit. Every call site has a resume label,
 * so when Recomp has a pending resume or is unwinding, control can re-enter just after that call.
 * FUN_02005AD8 calls FUN_02005FE0 and FUN_02005B5C, then repeats a FUN_02004A00/FUN_0200602C pair
 * until FUN_0200602C returns nonzero. FUN_02005B14 repeats FUN_02006050 until it returns a
 * non-negative value. FUN_02005B2C replaces the word at 0x2113E34 with the first word of the block
 * it points to, between calls to FUN_02004984 and FUN_02004998.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>Entry: 0x02005AD8 — FUN_02005AD8 (60 bytes)</summary>
        public static void FUN_02005AD8(RecompContext ctx)
        {
            // Call targets: FUN_02005FE0, FUN_02005B5C, FUN_0200602C, FUN_02004A00
            Recomp.NoteEntry(0x2005AD8);
            // Caller's return address with bit 0 cleared; the exit code compares the popped return
            // address with it to tell a plain return from a changed one.
            var _lr = ctx.R14 & 0xFFFFFFFE;
            // While Recomp restores a suspended call chain, control jumps to the label after the
            // call that was in progress and skips the prologue. The labels are the addresses after
            // each call, plus the loop head 0x2005AFC and the exit 0x2005B0E.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2005AE4)) goto _resume_2005AE4;
                if (Recomp.TakePendingResume(0x2005AE8)) goto _resume_2005AE8;
                if (Recomp.TakePendingResume(0x2005AF4)) goto _resume_2005AF4;
                if (Recomp.TakePendingResume(0x2005AFC)) goto _resume_2005AFC;
                if (Recomp.TakePendingResume(0x2005B02)) goto _resume_2005B02;
                if (Recomp.TakePendingResume(0x2005B0A)) goto _resume_2005B0A;
                if (Recomp.TakePendingResume(0x2005B0E)) goto _resume_2005B0E;
            }
            // Charge fetch cycles for the first block, then service any scheduler event that is
            // already due.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005AC0u, 4, true) + CPUTiming.FetchCycles(0x2005AE0u, 2, true);
            Recomp.NoteBlock(ctx, 0x2005AD8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2005AD8u);
            uint _r13 = ctx.R13;
            // Push R4, R5, R6 and LR as four words below R13, lowest register at the lowest
            // address; the epilogue reads them back in the same order.
            uint _da0 = _r13 - 0x10;
            Write32(_da0, ctx.R4);
            Write32(_da0 + 4, ctx.R5);
            Write32(_da0 + 8, ctx.R6);
            Write32(_da0 + 12, ctx.R14);
            // CPUTiming's saving for a four-word transfer is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_da0, 4, true);
            ctx.R13 = _r13 - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2005B10u);
            // R1 gets the literal word at 0x2005B10, whose read cost is charged just above.
            ctx.R1 = 0x2005AC1u;
            ctx.R0 = 7u;
            // R4 keeps 7 for the later FUN_0200602C calls, because R0 is overwritten by each
            // call's result. N and Z both come out false.
            uint r4 = (uint)7;
            ctx.N = (int)r4 < 0;
            ctx.Z = r4 == 0;
            ctx.R4 = r4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2005FE0u, true);
            // Bit 0 of the return address marks a Thumb return. PushActiveCall records this call
            // site so that an unwind can resume here.
            ctx.R14 = 0x2005AE5u;
            Recomp.PushActiveCall(0x2005AE4u);
            Funcs.FUN_02005FE0(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this frame is not the resume target, leave at once and
            // let the unwind carry on up the chain.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005AE4u)) return;
            _resume_2005AE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005AE0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2005B5Cu, true);
            ctx.R14 = 0x2005AE9u;
            Recomp.PushActiveCall(0x2005AE8u);
            Funcs.FUN_02005B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005AE8u)) return;
            _resume_2005AE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005AE0u, 2, true);
            // Compare FUN_02005B5C's result with zero; a zero result skips everything else and
            // goes straight to the epilogue.
            uint r0 = ctx.R0;
            uint r82 = 0u;
            uint r9 = r0 - r82;
            ctx.N = (int)r9 < 0;
            ctx.Z = r9 == 0;
            ctx.C = r0 >= r82;
            ctx.V = (int)((r0 ^ r82) & (r0 ^ r9)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005B0Eu, true);
                goto _resume_2005B0E;
            }
            // Otherwise call FUN_0200602C with R0 = 7, copied from R4 by adding zero, and R1 = 1.
            // Adding zero always leaves C and V false.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005AE0u, 4, true);
            uint r42 = ctx.R4;
            uint r10 = 0u;
            uint r83 = r42 + r10;
            ctx.C = r83 < r42;
            ctx.V = (int)((r42 ^ r83) & (r10 ^ r83)) < 0;
            ctx.R0 = r83;
            var r11 = 1u;
            ctx.N = (int)r11 < 0;
            ctx.Z = r11 == 0;
            ctx.R1 = r11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200602Cu, true);
            ctx.R14 = 0x2005AF5u;
            Recomp.PushActiveCall(0x2005AF4u);
            Funcs.FUN_0200602C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005AF4u)) return;
            _resume_2005AF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005AE0u, 2, true);
            // A nonzero result from this first FUN_0200602C call also ends the routine; only a
            // zero result enters the loop.
            uint r0m = ctx.R0;
            uint r85 = 0u;
            uint r12 = r0m - r85;
            ctx.N = (int)r12 < 0;
            ctx.Z = r12 == 0;
            ctx.C = r0m >= r85;
            ctx.V = (int)((r0m ^ r85) & (r0m ^ r12)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005B0Eu, true);
                goto _resume_2005B0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005AE0u, 2, true);
            // The loop's arguments sit in R5 and R6, which this routine saved, so they stay the
            // same across every call in the loop.
            ctx.R5 = 50u;
            ctx.R6 = 1u;
            // Loop head. It checks for due events on every pass, so a long-running loop still lets
            // the scheduler run.
            _resume_2005AFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005AE0u, 2, true) + CPUTiming.FetchCycles(0x2005B00u, 1, true);
            Recomp.NoteBlock(ctx, 0x2005AFCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2005AFCu);
            // R0 = 50 for FUN_02004A00. Adding zero sets N and Z from the value and always leaves
            // C and V false.
            uint r5m = ctx.R5;
            uint r8a = 0u;
            uint r13 = r5m + r8a;
            ctx.N = (int)r13 < 0;
            ctx.Z = r13 == 0;
            ctx.C = r13 < r5m;
            ctx.V = (int)((r5m ^ r13) & (r8a ^ r13)) < 0;
            ctx.R0 = r13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004A00u, true);
            ctx.R14 = 0x2005B03u;
            Recomp.PushActiveCall(0x2005B02u);
            Funcs.FUN_02004A00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005B02u)) return;
            _resume_2005B02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B00u, 4, true);
            // Call FUN_0200602C again with the same arguments as before the loop: R0 = 7 and R1 =
            // 1.
            ctx.R0 = ctx.R4;
            uint r6m = ctx.R6;
            uint r8b = 0u;
            uint r14 = r6m + r8b;
            ctx.N = (int)r14 < 0;
            ctx.Z = r14 == 0;
            ctx.C = r14 < r6m;
            ctx.V = (int)((r6m ^ r14) & (r8b ^ r14)) < 0;
            ctx.R1 = r14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200602Cu, true);
            ctx.R14 = 0x2005B0Bu;
            Recomp.PushActiveCall(0x2005B0Au);
            Funcs.FUN_0200602C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005B0Au)) return;
            _resume_2005B0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B00u, 2, true);
            // A zero result repeats the loop; any nonzero value falls through to the epilogue.
            // Example: results 0, 0, 3 run three passes and three FUN_02004A00 calls.
            uint r0p = ctx.R0;
            uint r8c = 0u;
            uint r15 = r0p - r8c;
            ctx.N = (int)r15 < 0;
            ctx.Z = r15 == 0;
            ctx.C = r0p >= r8c;
            ctx.V = (int)((r0p ^ r8c) & (r0p ^ r15)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005AFCu, true);
                goto _resume_2005AFC;
            }
            // Epilogue shared by both early exits and the loop. It pops R4–R6 and the return
            // address and moves R13 back up by 16 bytes.
            _resume_2005B0E:
            uint _r13r;
            uint _r14x;
            // The loop runs again only when the popped address is 0x2005B0E itself, which pops
            // another 16-byte frame.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2005B00u, 1, true);
                _r13r = ctx.R13;
                uint _r04 = _r13r;
                ctx.R4 = Read32(_r04);
                ctx.R5 = Read32(_r04 + 4);
                ctx.R6 = Read32(_r04 + 8);
                _r14x = Read32(_r04 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r04, 4, false);
                ctx.R13 = _r13r + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14x, (_r14x & 1) != 0);
                var _cp4 = _r14x & 0xFFFFFFFE;
                // The usual case: the popped address matches the one this routine was entered
                // with.
                if (_cp4 == _lr) break;
                if (_cp4 == 0x2005AFCu) goto _resume_2005AFC;
                if (_cp4 == 0x2005B0Eu) continue;
                // Unsigned subtraction turns this into a range test. Addresses 0x2005ADA to
                // 0x2005B13 lie inside this routine but have no label, so they raise a jump error.
                // For example, 0x2005AF0 gives 0x16, below 0x3A, while 0x2005AD0 wraps to a huge
                // value and passes on.
                if ((_cp4 - 0x2005ADAu) < 0x3Au) throw Recomp.JumpError("FUN_02005AD8", 0x2005B0Eu, _r14x);
                // Any other address goes to IndirectJump, then to TailJump with the saved LR and
                // the entry return address.
                uint _saveLR4 = ctx.R14;
                Recomp.IndirectJump(ctx, _r14x);
                Recomp.TailJump(ctx, _saveLR4, _lr);
                break;
            } while (true);
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and leaves
            // every other CPSR bit as it was.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_r14x & 1) << 5), 0xFF);
            return;
        }
        /// <summary>Entry: 0x02005B14 — FUN_02005B14 (24 bytes)</summary>
        public static void FUN_02005B14(RecompContext ctx)
        {
            // Call targets: FUN_02006050
            Recomp.NoteEntry(0x2005B14);
            var _lr = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2005B1A)) goto _resume_2005B1A;
                if (Recomp.TakePendingResume(0x2005B24)) goto _resume_2005B24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B00u, 3, true);
            Recomp.NoteBlock(ctx, 0x2005B14u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2005B14u);
            uint _r13 = ctx.R13;
            // Push R3, R4, R5 and LR; the epilogue restores R3 as well.
            uint _da0 = _r13 - 0x10;
            Write32(_da0, ctx.R3);
            Write32(_da0 + 4, ctx.R4);
            Write32(_da0 + 8, ctx.R5);
            Write32(_da0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_da0, 4, true);
            ctx.R13 = _r13 - 0x10;
            // R5 = 7 and R4 = 0 are the fixed arguments reused on every pass of the loop below.
            ctx.R5 = 7u;
            ctx.R4 = 0u;
            // Loop head, with its own event check so repeated calls cannot hold off due events.
            _resume_2005B1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B00u, 3, true) + CPUTiming.FetchCycles(0x2005B20u, 2, true);
            Recomp.NoteBlock(ctx, 0x2005B1Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2005B1Au);
            // Each pass calls FUN_02006050 with R0 = 7, R1 = 0 and R2 = 0. R2 is formed by adding
            // zero to R4, which also sets the flags.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint r4 = ctx.R4;
            uint r54 = 0u;
            uint r6 = r4 + r54;
            ctx.N = (int)r6 < 0;
            ctx.Z = r6 == 0;
            ctx.C = r6 < r4;
            ctx.V = (int)((r4 ^ r6) & (r54 ^ r6)) < 0;
            ctx.R2 = r6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2006050u, true);
            ctx.R14 = 0x2005B25u;
            Recomp.PushActiveCall(0x2005B24u);
            Funcs.FUN_02006050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005B24u)) return;
            _resume_2005B24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B20u, 2, true);
            // Subtracting zero always leaves V false, so N != V reduces to N: the loop repeats
            // while R0 is negative as a signed value. Example: 0xFFFFFFFF sets N, so another pass
            // runs; 0 or 5 ends the loop and stays in R0 as the result.
            uint r0 = ctx.R0;
            uint r55 = 0u;
            uint r7 = r0 - r55;
            ctx.N = (int)r7 < 0;
            ctx.Z = r7 == 0;
            ctx.C = r0 >= r55;
            ctx.V = (int)((r0 ^ r55) & (r0 ^ r7)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005B1Au, true);
                goto _resume_2005B1A;
            }
            // Epilogue pops R3–R5 and the return address; R0 is not touched and keeps
            // FUN_02006050's last result.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2005B20u, 1, true);
            uint _r13b = ctx.R13;
            uint _r04 = _r13b;
            ctx.R3 = Read32(_r04);
            ctx.R4 = Read32(_r04 + 4);
            ctx.R5 = Read32(_r04 + 8);
            uint _r14x = Read32(_r04 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r04, 4, false);
            ctx.R13 = _r13b + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r14x, (_r14x & 1) != 0);
            if ((_r14x & 0xFFFFFFFE) != _lr)
            {
                // A return to the loop head re-enters the loop. Other addresses from 0x2005B16 to
                // 0x2005B29 are inside the routine without a label and raise a jump error.
                if ((_r14x & 0xFFFFFFFE) == 0x2005B1Au) goto _resume_2005B1A;
                if ((_r14x & 0xFFFFFFFE) - 0x2005B16u < 0x14u) throw Recomp.JumpError("FUN_02005B14", 0x2005B28u, _r14x);
                uint _saveLR4 = ctx.R14;
                Recomp.IndirectJump(ctx, _r14x);
                Recomp.TailJump(ctx, _saveLR4, _lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_r14x & 1) << 5), 0xFF);
            return;
        }
        /// <summary>Entry: 0x02005B2C — FUN_02005B2C (48 bytes)</summary>
        public static void FUN_02005B2C(RecompContext ctx)
        {
            // Call targets: FUN_02004998, FUN_02004984
            Recomp.NoteEntry(0x2005B2C);
            var _lr = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2005B32)) goto _resume_2005B32;
                if (Recomp.TakePendingResume(0x2005B3E)) goto _resume_2005B3E;
                if (Recomp.TakePendingResume(0x2005B42)) goto _resume_2005B42;
                if (Recomp.TakePendingResume(0x2005B4E)) goto _resume_2005B4E;
                if (Recomp.TakePendingResume(0x2005B52)) goto _resume_2005B52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B20u, 3, true);
            Recomp.NoteBlock(ctx, 0x2005B2Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2005B2Cu);
            uint _r13 = ctx.R13;
            // Push only R4 and LR, an 8-byte frame.
            uint _da0 = _r13 - 8;
            Write32(_da0, ctx.R4);
            Write32(_da0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_da0, 2, true);
            ctx.R13 = _r13 - 8;
            // FUN_02004984 runs first, and each of the two exit paths below calls FUN_02004998
            // exactly once.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984u, false);
            ctx.R14 = 0x2005B33u;
            Recomp.PushActiveCall(0x2005B32u);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005B32u)) return;
            _resume_2005B32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B20u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2005B58u);
            // R1 holds the address 0x2113E34 for the rest of the routine; R4 gets the word stored
            // there.
            ctx.R1 = 0x2113E34u;
            ctx.R4 = Loads.Word(ctx.R1);
            uint r4 = ctx.R4;
            uint r57 = 0u;
            uint r9 = r4 - r57;
            ctx.N = (int)r9 < 0;
            ctx.Z = r9 == 0;
            ctx.C = r4 >= r57;
            ctx.V = (int)((r4 ^ r57) & (r4 ^ r9)) < 0;
            // A nonzero word goes to the update at 0x2005B42.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005B42u, true);
                goto _resume_2005B42;
            }
            // Zero word: call FUN_02004998 and return 0 in R0, leaving memory unchanged.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998u, false);
            ctx.R14 = 0x2005B3Fu;
            Recomp.PushActiveCall(0x2005B3Eu);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005B3Eu)) return;
            _resume_2005B3E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2005B20u, 1, true) + CPUTiming.FetchCycles(0x2005B40u, 1, true);
            uint r0 = (uint)0;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
            var _r13a = ctx.R13;
            uint _r04 = _r13a;
            ctx.R4 = Read32(_r04);
            uint _r14x = Read32(_r04 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r04, 2, false);
            ctx.R13 = _r13a + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r14x, (_r14x & 1) != 0);
            // Only 0x2005B42 and 0x2005B4E are labels this dispatch can re-enter.
            if ((_r14x & 0xFFFFFFFE) != _lr)
            {
                switch (_r14x & 0xFFFFFFFE)
                {
                    case 0x2005B42u:
                        goto _resume_2005B42;
                    case 0x2005B4Eu:
                        goto _resume_2005B4E;
                    default:
                        // Addresses 0x2005B2E to 0x2005B5B are inside the routine without a label,
                        // so they raise a jump error.
                        if ((_r14x & 0xFFFFFFFE) - 0x2005B2Eu < 0x2Eu) throw Recomp.JumpError("FUN_02005B2C", 0x2005B40u, _r14x);
                        uint _saveLR4 = ctx.R14;
                        Recomp.IndirectJump(ctx, _r14x);
                        Recomp.TailJump(ctx, _saveLR4, _lr);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_r14x & 1) << 5), 0xFF);
            return;
            // Nonzero path: the first word at the address in R4 replaces the word at 0x2113E34.
            _resume_2005B42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B40u, 4, true);
            ctx.R2 = Loads.Word(ctx.R4);
            Write32(ctx.R1, ctx.R2);
            uint r24 = ctx.R2;
            uint r59 = 0u;
            uint r10 = r24 - r59;
            ctx.N = (int)r10 < 0;
            ctx.Z = r10 == 0;
            ctx.C = r24 >= r59;
            ctx.V = (int)((r24 ^ r59) & (r24 ^ r10)) < 0;
            // When that new word is zero, the word 16 bytes past 0x2113E34 is cleared too.
            // Example: if 0x2113E34 holds A and A holds 0, both 0x2113E34 and 0x2113E44 become 0,
            // and A is returned.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005B4Eu, true);
                goto _resume_2005B4E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B40u, 2, true);
            var r2 = 0u;
            ctx.N = (int)r2 < 0;
            ctx.Z = r2 == 0;
            ctx.R2 = r2;
            Write32(ctx.R1 + 16, ctx.R2);
            // The cleared and uncleared paths join here for the closing FUN_02004998 call.
            _resume_2005B4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005B40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998u, false);
            ctx.R14 = 0x2005B53u;
            Recomp.PushActiveCall(0x2005B52u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005B52u)) return;
            _resume_2005B52:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2005B40u, 2, true);
            // Return the old word read from 0x2113E34, copying it from R4 into R0 before R4 is
            // restored from the stack.
            uint r4m = ctx.R4;
            uint r91 = 0u;
            uint r14 = r4m + r91;
            ctx.N = (int)r14 < 0;
            ctx.Z = r14 == 0;
            ctx.C = r14 < r4m;
            ctx.V = (int)((r4m ^ r14) & (r91 ^ r14)) < 0;
            ctx.R0 = r14;
            var _r13b = ctx.R13;
            uint _r04b = _r13b;
            ctx.R4 = Read32(_r04b);
            uint _r14xb = Read32(_r04b + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r04b, 2, false);
            ctx.R13 = _r13b + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r14xb, (_r14xb & 1) != 0);
            // Same dispatch as the earlier exit, except that the error reports 0x2005B54 as its
            // source.
            if ((_r14xb & 0xFFFFFFFE) != _lr)
            {
                switch (_r14xb & 0xFFFFFFFE)
                {
                    case 0x2005B42u:
                        goto _resume_2005B42;
                    case 0x2005B4Eu:
                        goto _resume_2005B4E;
                    default:
                        if ((_r14xb & 0xFFFFFFFE) - 0x2005B2Eu < 0x2Eu) throw Recomp.JumpError("FUN_02005B2C", 0x2005B54u, _r14xb);
                        uint _saveLR4 = ctx.R14;
                        Recomp.IndirectJump(ctx, _r14xb);
                        Recomp.TailJump(ctx, _saveLR4, _lr);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_r14xb & 1) << 5), 0xFF);
            return;
        }
    }
}
