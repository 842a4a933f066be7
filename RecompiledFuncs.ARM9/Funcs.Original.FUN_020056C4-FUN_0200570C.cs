/*
 * Runs four ARM9 Thumb routines against a RecompContext register file. Each routine charges
 * Scheduler.Cycles for its fetches, loads, stores and branches, and calls Recomp.HandleEvents once
 * the count reaches Scheduler.NextEvent. FUN_020056C4 is guarded by a flag word; while that word
 * is zero it sets it and calls FUN_0200392C, FUN_0200570C and FUN_02005B88 in that order.
 * FUN_0200570C links a table of 24-byte entries into a chain, fills a header block that points at
 * it, then calls further routines, two of them only when FUN_02005830 returns nonzero.
 * FUN_020056EC and FUN_020056FC load the same R0 that FUN_020056C4 passes to FUN_0200392C and
 * branch to a fixed target, leaving the caller's return address in place. Calls are bracketed by
 * active-call records, and a re-entry with a pending resume jumps straight to the matching
 * post-call label.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Decompiled from ARM9 0x020056C4
        public static unsafe void FUN_020056C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020056C4u);
            // The caller's return address with bit 0 cleared is kept so the epilogue can tell a
            // normal return from a return that lands somewhere else.
            var _entryLrCallerMask = ctx.R14 & ~1u;
            // A pending resume re-enters at the post-call label of the call site that was active.
            // The prologue is skipped, so the saved R3 and return address are expected to still be
            // at ctx.R13 when the epilogue pops them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020056D8u)) goto Lpost0x020056D8;
                if (Recomp.TakePendingResume(0x020056DCu)) goto Lpost0x020056DC;
                if (Recomp.TakePendingResume(0x020056E0u)) goto Lret_0x020056E0;
            }
            // The block's fetch cost is charged first; if the cycle count has reached the next
            // scheduled event, events are serviced before any register or memory work.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020056C0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020056C4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020056C4u);
            var r13 = ctx.R13;
            // Pushes R3 and the return address as two words below the stack pointer, lowest
            // address first, then lowers SP by 8. The SequentialSaving amount is taken off the
            // cycle count for the two-word burst.
            var _stackBase0x020056C4 = (r13 - 8);
            var _saveValue0x020056C4_0 = ctx.R3;
            Memory.Write32(_stackBase0x020056C4, _saveValue0x020056C4_0);
            var _saveValue0x020056C4_1 = ctx.R14;
            Memory.Write32((_stackBase0x020056C4 + 4), _saveValue0x020056C4_1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((_stackBase0x020056C4), 2, true);
            ctx.R13 = (r13 - 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020056E4u);
            // R0 keeps the flag address through the guarded block, and R1 gets the flag's current
            // word.
            ctx.R0 = 0x02113E18u;
            ctx.R1 = Loads.Word(ctx.R0);
            {
                // The compare with zero sets all four flags as a CMP would, but only Z is read
                // afterwards.
                var op1 = ctx.R1;
                var op2 = 0u;
                var _result0x020056E8 = op1 - op2;
                ctx.N = (int) (_result0x020056E8) < 0;
                ctx.Z = _result0x020056E8 == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int) ((op1 ^ op2) & (op1 ^ _result0x020056E8)) < 0;
            }
            // A nonzero flag word sends control straight to the epilogue, so the three calls run
            // only while the word at 0x02113E18 is 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020056E0u, true);
                goto Lret_0x020056E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020056C0u, 5, true);
            // The flag is set to 1 before any call, so any later entry, including one from inside
            // the callees, takes the early-return path.
            var _result0x020056F4 = 1u;
            ctx.N = (int) (_result0x020056F4) < 0;
            ctx.Z = _result0x020056F4 == 0;
            ctx.R1 = _result0x020056F4;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020056E8u);
            // This R0 is the argument to FUN_0200392C; FUN_020056EC and FUN_020056FC load the same
            // value.
            ctx.R0 = 0x02113E1Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200392Cu, true);
            // The return address has bit 0 set, so the callee's _entryLrCallerMask is 0x020056D8
            // and its epilogue treats a return here as normal.
            ctx.R14 = 0x020056D9u;
            Recomp.PushActiveCall(0x020056D8u);
            Funcs.FUN_0200392C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress after the call and TryResumeAt does not accept this
            // site, the function returns at once without popping its frame, leaving the unwind to
            // outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020056D8u)) return;
            Lpost0x020056D8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020056C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200570Cu, true);
            ctx.R14 = 0x020056DDu;
            Recomp.PushActiveCall(0x020056DCu);
            Funcs.FUN_0200570C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020056DCu)) return;
            Lpost0x020056DC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020056C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B88u, true);
            ctx.R14 = 0x020056E1u;
            Recomp.PushActiveCall(0x020056E0u);
            Funcs.FUN_02005B88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020056E0u)) return;
            Lret_0x020056E0:;
            uint _saveValue0x020056E0_1;
            // Each pass restores R3, reads the return word from ctx.R13 and raises SP by 8; the
            // pop repeats only when the popped address is this epilogue itself.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020056E0u, 1, true);
                r13 = ctx.R13;
                var _stackBase0x020056E0 = r13;
                ctx.R3 = Memory.Read32((_stackBase0x020056E0));
                _saveValue0x020056E0_1 = Memory.Read32((_stackBase0x020056E0 + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((_stackBase0x020056E0), 2, false);
                ctx.R13 = (r13 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(_saveValue0x020056E0_1, (_saveValue0x020056E0_1 & 1) != 0);
                // A popped address equal to the caller's return leaves the loop; anything else is
                // treated as a jump.
                if ((_saveValue0x020056E0_1 & ~1u) != _entryLrCallerMask)
                {
                    if ((_saveValue0x020056E0_1 & ~1u) == 0x020056E0u) continue;
                    // Unsigned subtraction makes this a range test. For example, 0x020056D0 -
                    // 0x020056C6 = 0xA < 0x26, so that address throws, while any address below
                    // 0x020056C6 wraps to a large value and passes. The throw covers targets from
                    // 0x020056C6 to 0x020056EB.
                    if ((_saveValue0x020056E0_1 & ~1u) - 0x020056C6u < 0x26u)
                        throw Recomp.JumpError("FUN_020056C4", 0x020056E0u, _saveValue0x020056E0_1);
                    var _return0x020056C4 = ctx.R14;
                    // Any other target runs through IndirectJump, then TailJump receives the R14
                    // read before that jump together with the entry mask.
                    Recomp.IndirectJump(ctx, _saveValue0x020056E0_1);
                    Recomp.TailJump(ctx, _return0x020056C4, _entryLrCallerMask);
                }
                break;
            }
            // CPSR bit 5 (0x20) is copied from bit 0 of the return address, so the state after the
            // return matches the caller's instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_saveValue0x020056E0_1 & 1u) << 5), 255);
        }

        // Decompiled from ARM9 0x020056EC
        public static unsafe void FUN_020056EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020056ECu);
            // Same caller mask as in FUN_020056C4. There is no resume check here because this
            // routine makes no bracketed calls.
            var _entryLrCallerMask = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020056E0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020056ECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020056ECu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020056F4u);
            ctx.R0 = 0x02113E1Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020056F8u);
            // R3 holds the branch target, with bit 0 set to select Thumb state. R14 is not
            // reassigned, so the target returns directly to this function's caller.
            ctx.R3 = 0x02003949u;
            {
                var _saveValue0x020056EC_0 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_saveValue0x020056EC_0, (_saveValue0x020056EC_0 & 1) != 0);
                // Inline or chain to the jump target
                if ((_saveValue0x020056EC_0 & ~1u) != _entryLrCallerMask)
                {
                    // Throws for targets from 0x020056EE to 0x020056FB, which lie inside this
                    // routine.
                    if ((_saveValue0x020056EC_0 & ~1u) - 0x020056EEu < 0xEu)
                        throw Recomp.JumpError("FUN_020056EC", 0x020056F0u, _saveValue0x020056EC_0);
                    var _return0x020056EC = ctx.R14;
                    Recomp.IndirectJump(ctx, _saveValue0x020056EC_0);
                    Recomp.TailJump(ctx, _return0x020056EC, _entryLrCallerMask);
                }
            }
            // Both paths end by setting CPSR bit 5 from bit 0 of ctx.R14, whereas FUN_020056C4
            // uses the word it popped.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        // Decompiled from ARM9 0x020056FC
        public static unsafe void FUN_020056FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020056FCu);
            var _entryLrCallerMask = ctx.R14 & ~1u;
            // Same shape as FUN_020056EC with target 0x02003985; the fetch charge is split into
            // two parts across the 0x02005700 boundary.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020056E0u, 2, true) + CPUTiming.FetchCycles(0x02005700u, 1, true);
            Recomp.NoteBlock(ctx, 0x020056FCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020056FCu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005704u);
            ctx.R0 = 0x02113E1Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005708u);
            ctx.R3 = 0x02003985u;
            {
                var _saveValue0x020056FC_0 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_saveValue0x020056FC_0, (_saveValue0x020056FC_0 & 1) != 0);
                // Inline or chain to the jump target
                if ((_saveValue0x020056FC_0 & ~1u) != _entryLrCallerMask)
                {
                    // Throws for targets from 0x020056FE to 0x0200570B.
                    if ((_saveValue0x020056FC_0 & ~1u) - 0x020056FEu < 0xEu)
                        throw Recomp.JumpError("FUN_020056FC", 0x02005700u, _saveValue0x020056FC_0);
                    var _return0x020056FC = ctx.R14;
                    Recomp.IndirectJump(ctx, _saveValue0x020056FC_0);
                    Recomp.TailJump(ctx, _return0x020056FC, _entryLrCallerMask);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        // Decompiled from ARM9 0x0200570C
        public static unsafe void FUN_0200570C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200570Cu);
            var _entryLrCallerMask = ctx.R14 & ~1u;
            // Seven resume points, one for each bracketed call, plus the loop body and loop test,
            // which are also reachable from the epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02005712u)) goto Lpost0x02005712;
                if (Recomp.TakePendingResume(0x02005720u)) goto Lpost0x02005720;
                if (Recomp.TakePendingResume(0x02005730u)) goto Lpost0x02005730;
                if (Recomp.TakePendingResume(0x0200575Au)) goto Lpost0x0200575A;
                if (Recomp.TakePendingResume(0x02005760u)) goto Lpost0x02005760;
                if (Recomp.TakePendingResume(0x02005770u)) goto Lpost0x02005770;
                if (Recomp.TakePendingResume(0x02005776u)) goto Lpost0x02005776;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005700u, 3, true);
            Recomp.NoteBlock(ctx, 0x0200570Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200570Cu);
            var r13 = ctx.R13;
            // Pushes R4, R5, R6 and the return address as four words and lowers SP by 16. The
            // epilogue pops them in the same order.
            var _stackBase0x0200570C = (r13 - 16);
            var _saveValue0x0200570C_0 = ctx.R4;
            Memory.Write32(_stackBase0x0200570C, _saveValue0x0200570C_0);
            var _saveValue0x0200570C_1 = ctx.R5;
            Memory.Write32((_stackBase0x0200570C + 4), _saveValue0x0200570C_1);
            var _saveValue0x0200570C_2 = ctx.R6;
            Memory.Write32((_stackBase0x0200570C + 8), _saveValue0x0200570C_2);
            var _saveValue0x0200570C_3 = ctx.R14;
            Memory.Write32((_stackBase0x0200570C + 12), _saveValue0x0200570C_3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((_stackBase0x0200570C), 4, true);
            ctx.R13 = (r13 - 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005AD8u, true);
            ctx.R14 = 0x02005713u;
            Recomp.PushActiveCall(0x02005712u);
            Funcs.FUN_02005AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005712u)) return;
            Lpost0x02005712:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005700u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005778u);
            // Sets up the link loop: table base 0x02114100 in R0, stride 0x18 (24) in both R2 and
            // R3, and index 0 in R1. The base is also stored as the first word of the header at
            // 0x02113E34.
            ctx.R0 = 0x02114100u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200577Cu);
            ctx.R1 = 0x02113E34u;
            ctx.R2 = 0x00000018u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = 0u;
            ctx.R3 = 0x00000018u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005730u, true);
            // Enters at the test, so the body runs only while the index is below 255.
            goto Lpost0x02005730;
            Lpost0x02005720:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005720u, 8, true);
            Recomp.NoteBlock(ctx, 0x02005720u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02005720u);
            // Each pass writes base + 24*(i+1) into the word at base + 24*i, so every entry's
            // first word points to the next one. For i = 0, the word at 0x02114100 gets
            // 0x02114118.
            ctx.R5 = ctx.R1 + 1;
            ctx.R4 = ctx.R5;
            {
                var _result0x02005718 = ctx.R2 * ctx.R4;
                ctx.R4 = _result0x02005718;
            }
            ctx.R6 = ctx.R0 + ctx.R4;
            ctx.R4 = ctx.R1;
            {
                var _result0x02005722 = ctx.R3 * ctx.R4;
                ctx.R4 = _result0x02005722;
            }
            Memory.Write32((ctx.R0 + ctx.R4), ctx.R6);
            ctx.R1 = ctx.R5;
            Lpost0x02005730:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005720u, 2, true);
            {
                var op1 = ctx.R1;
                var op2 = 255u;
                var _result0x02005750 = op1 - op2;
                ctx.N = (int) (_result0x02005750) < 0;
                ctx.C = op1 >= op2;
                ctx.V = (int) ((op1 ^ op2) & (op1 ^ _result0x02005750)) < 0;
            }
            // N != V is the signed less-than result of comparing R1 with 255, so indices 0 through
            // 254 are linked and the loop exits with R1 = 255.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005720u, true);
                goto Lpost0x02005720;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005720u, 6, true) + CPUTiming.FetchCycles(0x02005740u, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005780u);
            // 0x02115880 + 104 is 0x021158E8, which equals 0x02114100 + 24*255, so this store
            // zeroes the link word of entry 255 and ends the chain.
            ctx.R0 = 0x02115880u;
            ctx.R2 = 0u;
            Memory.Write32((ctx.R0 + 104), ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005784u);
            ctx.R1 = 0x021158E8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200577Cu);
            ctx.R0 = 0x02113E34u;
            var _result0x0200578C = 1u;
            ctx.N = (int) (_result0x0200578C) < 0;
            ctx.Z = _result0x0200578C == 0;
            ctx.R4 = _result0x0200578C;
            // The header at 0x02113E34 gets that same end address 0x021158E8 at +16, 1 at +32, and
            // zero at +4, +8, +12, +20, +24 and +28; +0 already holds the table base.
            Memory.Write32((ctx.R0 + 16), ctx.R1);
            Memory.Write32((ctx.R0 + 8), ctx.R2);
            Memory.Write32((ctx.R0 + 12), ctx.R2);
            Memory.Write32((ctx.R0 + 28), ctx.R2);
            Memory.Write32((ctx.R0 + 20), ctx.R2);
            Memory.Write32((ctx.R0 + 24), ctx.R2);
            Memory.Write32((ctx.R0 + 32), ctx.R4);
            Memory.Write32((ctx.R0 + 4), ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005788u);
            ctx.R0 = 0x02113E80u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200578Cu);
            // R5 keeps 0x02115960 across the following calls. Its word is set to 0x02113E80 here
            // and read back after FUN_02005830.
            ctx.R5 = 0x02115960u;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005C3Cu, true);
            ctx.R14 = 0x0200575Bu;
            Recomp.PushActiveCall(0x0200575Au);
            Funcs.FUN_02005C3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200575Au)) return;
            Lpost0x0200575A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005740u, 3, true);
            {
                var _result0x020058C0 = 1u;
                ctx.N = (int) (_result0x020058C0) < 0;
                ctx.Z = _result0x020058C0 == 0;
                // R0 = 1 is the argument passed to FUN_02005830.
                ctx.R0 = _result0x020058C0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005830u, true);
            ctx.R14 = 0x02005761u;
            Recomp.PushActiveCall(0x02005760u);
            Funcs.FUN_02005830(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005760u)) return;
            Lpost0x02005760:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005760u, 2, true);
            {
                var op1 = ctx.R0;
                var op2 = 0u;
                var _result0x02005850 = op1 - op2;
                ctx.N = (int) (_result0x02005850) < 0;
                ctx.Z = _result0x02005850 == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int) ((op1 ^ op2) & (op1 ^ _result0x02005850)) < 0;
            }
            // A zero result from FUN_02005830 skips FUN_02005890 and FUN_020058B8 and goes
            // straight to the epilogue. Otherwise the result is used as a pointer: 29 goes to +4
            // and the word at R5 to +8, and it stays in R0 as the argument to FUN_02005890.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005776u, true);
                goto Lpost0x02005776;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005760u, 6, true);
            var _result0x02005848 = 29u;
            ctx.N = (int) (_result0x02005848) < 0;
            ctx.Z = _result0x02005848 == 0;
            ctx.R1 = _result0x02005848;
            Memory.Write32((ctx.R0 + 4), ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5);
            Memory.Write32((ctx.R0 + 8), ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005890u, true);
            ctx.R14 = 0x02005771u;
            Recomp.PushActiveCall(0x02005770u);
            Funcs.FUN_02005890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005770u)) return;
            Lpost0x02005770:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005760u, 3, true);
            {
                var op1 = ctx.R4;
                var op2 = 0u;
                // Adding zero copies R4 into R0 for FUN_020058B8 with flags set; R4 was loaded
                // with 1 before FUN_02005C3C.
                var _result0x02005798 = op1 + op2;
                ctx.N = (int) (_result0x02005798) < 0;
                ctx.Z = _result0x02005798 == 0;
                ctx.C = _result0x02005798 < op1;
                ctx.V = (int) ((op1 ^ _result0x02005798) & (op2 ^ _result0x02005798)) < 0;
                ctx.R0 = _result0x02005798;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020058B8u, true);
            ctx.R14 = 0x02005777u;
            Recomp.PushActiveCall(0x02005776u);
            Funcs.FUN_020058B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005776u)) return;
            Lpost0x02005776:;
            uint _saveValue0x02005776_3;
            do
            {
                // Each pass restores R4 to R6, reads the return word and raises SP by 16. A return
                // into the loop body (0x02005720) or the loop test (0x02005730) resumes the link
                // loop with the restored registers, and a return to 0x02005776 pops another frame.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005760u, 1, true);
                r13 = ctx.R13;
                var _stackBase0x02005776 = r13;
                ctx.R4 = Memory.Read32((_stackBase0x02005776));
                ctx.R5 = Memory.Read32((_stackBase0x02005776 + 4));
                ctx.R6 = Memory.Read32((_stackBase0x02005776 + 8));
                _saveValue0x02005776_3 = Memory.Read32((_stackBase0x02005776 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((_stackBase0x02005776), 4, false);
                ctx.R13 = (r13 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(_saveValue0x02005776_3, (_saveValue0x02005776_3 & 1) != 0);
                if ((_saveValue0x02005776_3 & ~1u) == _entryLrCallerMask) goto Lexit0x0200570C;
                switch (_saveValue0x02005776_3 & ~1u)
                {
                    case 0x02005720u: goto Lpost0x02005720;
                    case 0x02005730u: goto Lpost0x02005730;
                }
            }
            while ((_saveValue0x02005776_3 & ~1u) == 0x02005776u);
            // Throws for targets from 0x0200570E to 0x0200578F, the span of this routine and its
            // literal words.
            if ((_saveValue0x02005776_3 & ~1u) - 0x0200570Eu < 0x82u)
                throw Recomp.JumpError("FUN_0200570C", 0x02005776u, _saveValue0x02005776_3);
            // Other targets run through IndirectJump, then TailJump with the R14 read beforehand
            // and the entry mask.
            var _return0x0200570C = ctx.R14;
            Recomp.IndirectJump(ctx, _saveValue0x02005776_3);
            Recomp.TailJump(ctx, _return0x0200570C, _entryLrCallerMask);
            Lexit0x0200570C:;
            // Reached only by a return matching the caller, or by falling out after TailJump. CPSR
            // bit 5 takes bit 0 of the popped word.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_saveValue0x02005776_3 & 1u) << 5), 255);
        }
    }
}
