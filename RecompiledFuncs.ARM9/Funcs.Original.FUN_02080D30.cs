/*
 * Runs one Thumb routine as a loop over basic blocks, where block holds the guest address of the
 * next block and each case either sets it or returns. The routine saves R3–R7 and LR in a 24-byte
 * stack frame and keeps its first argument in R5. It then calls three helpers and reads a table
 * entry at R6, using the word at R4+32 as the index. If that entry is 20 or more, it ends with
 * FUN_0205CEA8 given code 6 or 32. Otherwise it calls FUN_02025A28 once or twice with an address
 * built on a 598-byte stride, then ends with code 7/33 or 8/34; in each pair the smaller code is
 * used when R5 is nonzero. Every step adds its modeled cost to the shared Scheduler.Cycles.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02080D30(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(34082096u);
            // Captured before any Call rewrites R14, so PopFrame can tell a plain return from
            // another jump; bit 0, the Thumb flag, is cleared.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 34082096u;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // replaces the entry block. The list holds every call return site and every branch
            // target in the routine.
            if (Recomp.HasPendingResume) {
                ReadOnlySpan<uint> resumePoints = [
                    34082104u, 34082108u, 34082124u, 34082146u, 34082148u, 34082156u,
                    34082158u, 34082162u, 34082182u, 34082202u, 34082204u, 34082212u,
                    34082214u, 34082230u, 34082242u, 34082244u, 34082252u
                ];
                foreach (uint point in resumePoints) {
                    if (Recomp.TakePendingResume(point)) {
                        block = point;
                        break;
                    }
                }
            }

            // Models a Thumb BL: it charges jump cycles and sets LR to site+1 so the callee
            // returns in Thumb state to site, and site sits on the active-call stack while the
            // callee runs. It returns false only when an unwind is in progress and
            // TryResumeAt(site) does not claim it. Every caller then returns at once.
            bool Call(uint entry, uint site, Action<LibRecomp.RecompContext> function) {
                Scheduler.Cycles += CPUTiming.JumpCycles(entry, true);
                ctx.R14 = site + 1u;
                Recomp.PushActiveCall(site);
                function(ctx);
                Recomp.PopActiveCall();
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(site);
            }

            // Puts 0 in R0 and code in R1, with N and Z taken from code as a flag-setting move
            // would; every use passes a positive nonzero code, so both end false.
            void SetCallArguments(uint code) {
                ctx.R0 = 0u;
                ctx.N = (int)code < 0;
                ctx.Z = code == 0u;
                ctx.R1 = code;
            }

            // Models a compare with zero: Z reports value == 0, C is set because subtracting zero
            // never borrows, V is cleared and N is left as it was. Callers read only Z.
            void CompareWithZero(uint value) {
                ctx.Z = value == 0u;
                ctx.C = true;
                ctx.V = false;
            }

            // 32-bit add that sets NZCV like ADDS. C is the unsigned carry, seen as the sum
            // wrapping below left; V is signed overflow, set when both operands' sign bits differ
            // from the sum's. Example: 0x7FFFFFFF + 1 gives 0x80000000 with N=1, V=1, C=0, Z=0.
            uint AddWithFlags(uint left, uint right) {
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                return sum;
            }

            // Models the pop of R3–R7 and PC from the frame built at entry, then chooses where
            // control goes. It returns a block address when the popped target is one of this
            // routine's branch targets. A target elsewhere inside the routine's range throws
            // JumpError, and one outside goes through IndirectJump and TailJump. A zero result
            // tells the caller to return.
            uint PopFrame(uint fetchBase, uint site) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(fetchBase, 1, true);
                uint sp = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(sp + 16u);
                uint target = NTRModern.ARM9.Memory.Read32(sp + 20u);
                // Subtracts the saving SequentialSaving reports for six consecutive reads from SP,
                // matching the six stores at entry.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                // Drops the 24-byte frame, restoring SP to its value on entry.
                ctx.R13 = sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint aligned = target & 0xFFFFFFFEu;
                if (aligned != returnAddress) {
                    // These five are the branch targets inside the routine, so the dispatch loop
                    // can continue at them directly.
                    switch (aligned) {
                        case 34082148u:
                        case 34082158u:
                        case 34082204u:
                        case 34082214u:
                        case 34082244u:
                            return aligned;
                    }
                    // Unsigned subtraction makes this a single range test: 34082098 through
                    // 34082271 pass, while anything lower wraps to a large value and fails.
                    if (aligned - 34082098u < 174u) {
                        throw Recomp.JumpError("FUN_02080D30", site, target);
                    }
                    // LR is read before IndirectJump runs and is handed to TailJump with
                    // returnAddress.
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, lr, returnAddress);
                }
                // Runs only when the popped target equals the caller's return address. It clears
                // CPSR bit 5 and sets it from bit 0 of the popped target.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
                // No block address is zero, so zero is a safe signal to end the routine.
                return 0u;
            }

            // Each case is one basic block keyed by its guest address; continue re-dispatches on
            // block.
            while (true) {
                switch (block) {
                    case 34082096u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082080u, 4, true);
                        Recomp.NoteBlock(ctx, 34082096u);
                        // Pending scheduler events get a chance to run before the frame is
                        // written.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34082096u);
                        uint sp = ctx.R13;
                        // Stores R3–R7 and LR upward from SP-24, the layout PopFrame reads back,
                        // with LR at frame+20.
                        uint frame = sp - 24u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = sp - 24u;
                        // Adding zero copies the first argument into R5 and sets flags from it. R5
                        // is the value the later CompareWithZero checks test to pick a code.
                        ctx.R5 = AddWithFlags(ctx.R0, 0u);
                        // On false the unwind carries on outward, so this routine returns too; the
                        // same holds at every Call site.
                        if (!Call(34048440u, 34082104u, Funcs.FUN_020789B8)) return;
                        block = 34082104u;
                        continue;
                    }
                    case 34082104u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082080u, 2, true);
                        if (!Call(34056676u, 34082108u, Funcs.FUN_0207A9E4)) return;
                        block = 34082108u;
                        continue;
                    }
                    case 34082108u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082080u, 2, true) + CPUTiming.FetchCycles(34082112u, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34082256u);
                        // R4 and R6 are literal-pool constants: R4 is a base whose words at +32,
                        // +40 and +76 are read, and R6 starts a word table indexed by those words.
                        ctx.R4 = 35276784u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34082260u);
                        ctx.R6 = 35276936u;
                        ctx.R0 = Loads.Word(ctx.R4 + 32u);
                        ctx.R1 = Loads.Word(ctx.R4 + 40u);
                        // Flag-setting shift left by 2: C takes bit 30 of the old R0, the last bit
                        // shifted out. The result is a byte offset into the R6 table, so index 3
                        // becomes offset 12.
                        uint shifted = ctx.R0 << 2;
                        ctx.N = (int)shifted < 0;
                        ctx.Z = shifted == 0u;
                        ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                        ctx.R0 = shifted;
                        // FUN_0207A6E0 receives the table entry in R0 and the word at R4+40 in R1.
                        ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
                        if (!Call(34055904u, 34082124u, Funcs.FUN_0207A6E0)) return;
                        block = 34082124u;
                        continue;
                    }
                    case 34082124u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082112u, 5, true);
                        // R0 is not reused after the call; the index at R4+32 and its table entry
                        // are loaded again.
                        ctx.R0 = Loads.Word(ctx.R4 + 32u);
                        ctx.R0 = ctx.R0 << 2;
                        ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
                        uint value = ctx.R0;
                        // Compare with 20; N != V is the signed less-than test. Entry 5 gives -15,
                        // with N=1 and V=0, so it branches to 34082158; entry 20 gives 0 with
                        // N=V=0 and falls through.
                        uint difference = value - 20u;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = value >= 20u;
                        ctx.V = (int)((value ^ 20u) & (value ^ difference)) < 0;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34082158u, true);
                            block = 34082158u;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082112u, 2, true);
                        // A nonzero R5 selects code 6 here, and zero selects code 32 at block
                        // 34082148.
                        CompareWithZero(ctx.R5);
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34082148u, true);
                            block = 34082148u;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082112u, 3, true) + CPUTiming.FetchCycles(34082144u, 1, true);
                        SetCallArguments(6u);
                        if (!Call(33935016u, 34082146u, Funcs.FUN_0205CEA8)) return;
                        block = 34082146u;
                        continue;
                    }
                    case 34082146u: {
                        // A nonzero result is a block inside this routine; zero means the routine
                        // is done. The same applies at each PopFrame site below.
                        uint next = PopFrame(34082144u, 34082146u);
                        if (next == 0u) return;
                        block = next;
                        continue;
                    }
                    case 34082148u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082144u, 4, true);
                        SetCallArguments(32u);
                        if (!Call(33935016u, 34082156u, Funcs.FUN_0205CEA8)) return;
                        block = 34082156u;
                        continue;
                    }
                    case 34082156u: {
                        uint next = PopFrame(34082144u, 34082156u);
                        if (next == 0u) return;
                        block = next;
                        continue;
                    }
                    // Reached only when the table entry was below 20.
                    case 34082158u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082144u, 2, true);
                        if (!Call(34058160u, 34082162u, Funcs.FUN_0207AFB0)) return;
                        block = 34082162u;
                        continue;
                    }
                    case 34082162u: {
                        // R7 is another literal-pool base. The table entry for the index at R4+76
                        // is multiplied by 598 and added to it, so entry 2 gives 35265420 + 1196 =
                        // 35266616. R0 = 2 is passed alongside.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082144u, 7, true) + CPUTiming.FetchCycles(34082176u, 3, true);
                        ctx.R1 = Loads.Word(ctx.R4 + 76u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34082264u);
                        ctx.R7 = 35265420u;
                        ctx.R1 = ctx.R1 << 2;
                        ctx.R2 = Loads.Word(ctx.R6 + ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34082268u);
                        ctx.R1 = 598u;
                        ctx.R0 = 2u;
                        ctx.R1 = ctx.R2 * ctx.R1;
                        ctx.R1 = AddWithFlags(ctx.R7, ctx.R1);
                        if (!Call(33708584u, 34082182u, Funcs.FUN_02025A28)) return;
                        block = 34082182u;
                        continue;
                    }
                    case 34082182u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082176u, 4, true);
                        ctx.R1 = Loads.Word(ctx.R4 + 32u);
                        ctx.R0 = Loads.Word(ctx.R4 + 76u);
                        // Only Z is computed, testing whether the words at R4+32 and R4+76 are
                        // equal. On a mismatch R1 still holds the R4+32 word, which block 34082214
                        // uses as its index.
                        ctx.Z = ctx.R1 - ctx.R0 == 0u;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34082214u, true);
                            block = 34082214u;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082176u, 2, true);
                        // For equal indices, a nonzero R5 gives code 7 and zero gives code 33.
                        CompareWithZero(ctx.R5);
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34082204u, true);
                            block = 34082204u;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082176u, 4, true);
                        SetCallArguments(7u);
                        if (!Call(33935016u, 34082202u, Funcs.FUN_0205CEA8)) return;
                        block = 34082202u;
                        continue;
                    }
                    case 34082202u: {
                        uint next = PopFrame(34082176u, 34082202u);
                        if (next == 0u) return;
                        block = next;
                        continue;
                    }
                    case 34082204u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082176u, 2, true) + CPUTiming.FetchCycles(34082208u, 2, true);
                        SetCallArguments(33u);
                        if (!Call(33935016u, 34082212u, Funcs.FUN_0205CEA8)) return;
                        block = 34082212u;
                        continue;
                    }
                    case 34082212u: {
                        uint next = PopFrame(34082208u, 34082212u);
                        if (next == 0u) return;
                        block = next;
                        continue;
                    }
                    case 34082214u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082208u, 8, true);
                        // Reuses the R1 and R7 set earlier to build the same kind of 598-stride
                        // address for the R4+32 index, this time with R0 = 3.
                        ctx.R1 = ctx.R1 << 2;
                        ctx.R2 = Loads.Word(ctx.R6 + ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34082268u);
                        ctx.R1 = 598u;
                        ctx.R0 = 3u;
                        ctx.R1 = ctx.R2 * ctx.R1;
                        ctx.R1 = AddWithFlags(ctx.R7, ctx.R1);
                        if (!Call(33708584u, 34082230u, Funcs.FUN_02025A28)) return;
                        block = 34082230u;
                        continue;
                    }
                    case 34082230u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082208u, 2, true);
                        // A nonzero R5 gives code 8 here, and zero gives code 34 at block
                        // 34082244.
                        CompareWithZero(ctx.R5);
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34082244u, true);
                            block = 34082244u;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082208u, 3, true) + CPUTiming.FetchCycles(34082240u, 1, true);
                        SetCallArguments(8u);
                        if (!Call(33935016u, 34082242u, Funcs.FUN_0205CEA8)) return;
                        block = 34082242u;
                        continue;
                    }
                    case 34082242u: {
                        uint next = PopFrame(34082240u, 34082242u);
                        if (next == 0u) return;
                        block = next;
                        continue;
                    }
                    case 34082244u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34082240u, 4, true);
                        SetCallArguments(34u);
                        if (!Call(33935016u, 34082252u, Funcs.FUN_0205CEA8)) return;
                        block = 34082252u;
                        continue;
                    }
                    case 34082252u: {
                        uint next = PopFrame(34082240u, 34082252u);
                        if (next == 0u) return;
                        block = next;
                        continue;
                    }
                }
            }
        }
    }
}
