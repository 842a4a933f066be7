/*
 * Runs one guest ARM Thumb routine on the shared RecompContext registers and guest Memory, adding
 * fetch, load and jump cycles to Scheduler.Cycles next to each emulated instruction. It saves r3,
 * r4, r5 and lr on the guest stack, and if a word reached through a fixed pointer is zero it goes
 * straight to the epilogue. Otherwise it multiplies the result of FUN_0205C144 by the caller's r0,
 * stores two values derived from that product, and writes four halfwords in a fixed block. It then
 * calls FUN_02025118, a function reached through an object's table, and FUN_020586F0 with 144. The
 * labels named loopHead mark points after calls and branches, so a pending resume can re-enter the
 * body partway through, and the epilogue pops the saved registers and either returns, continues at
 * a local label or hands off to an indirect tail jump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

// ReSharper disable BadParensLineBreaks
// ReSharper disable FunctionComplexityOverflow
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantCast
// ReSharper disable UseIndexFromEndExpression
// ReSharper disable ArrangeStaticMemberQualifier
// ReSharper disable PreferConcreteValueOverDefault

// ReSharper disable RedundantAssignment
// ReSharper disable RedundantCast
// ReSharper disable RedundantLogicalConditionalExpressionOperand
// ReSharper disable EqualExpressionComparison
// ReSharper disable TooWideLocalVariableScope
// ReSharper disable MergeCastWithTypeCheck
// ReSharper disable ShiftExpressionRealShiftCountIsZero
// ReSharper disable JoinDeclarationAndInitializer

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0205C1F4(RecompContext ctx) {
            Recomp.NoteEntry(33931764);
            // The caller's return address with bit 0 (the Thumb bit) cleared; the epilogue
            // compares the popped PC with it to tell a normal return from any other jump.
            uint stub_mask = ctx.R14 & 0xfffffffe;
            // On a pending resume each address names a point after a call or branch, and taking it
            // skips the prologue and continues at the matching label with the registers already in
            // ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33931786)) goto loopHead_1;
                if (Recomp.TakePendingResume(33931788)) goto loopHead_2;
                if (Recomp.TakePendingResume(33931800)) goto loopHead_3;
                if (Recomp.TakePendingResume(33931810)) goto loopHead_4;
                if (Recomp.TakePendingResume(33931842)) goto loopHead_5;
                if (Recomp.TakePendingResume(33931854)) goto loopHead_6;
                if (Recomp.TakePendingResume(33931860)) goto loopHead_7;
            }
            // Fetch cycles for the instruction runs starting here are charged up front, before the
            // prologue runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(33931744, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(33931776, 3, true);
            Recomp.NoteBlock(ctx, 33931764);
            // Pending scheduler events are serviced once the accumulated cycles reach NextEvent,
            // before this routine changes any guest state.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33931764); }
            // Prologue: r3, r4, r5 and lr are stored with the lowest register at the lowest
            // address, then sp drops by 16, and the epilogue reads them back in the same order.
            uint sp = ctx.R13;
            uint addr = sp - 16;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // r0 becomes the word stored at a fixed address, used as a base pointer, while r5
            // keeps the caller's r0 because r0 is reused for loads and results.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931864);  // ldr r0, [pc, #68] (literal: 35250668)
            ctx.R0 = 35250668;
            ctx.R0 = Loads.Word(ctx.R0);
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // The word at base+48 decides whether the body runs, and r4 moves to base+48 so the
            // later stores at r4+28 and r4+36 land at base+76 and base+84.
            ctx.R0 = Loads.Word(ctx.R0 + 48);
            ctx.R4 = ctx.R4 + 48;
            // cmp r0, #0
            {
                uint r = ctx.R0;
                ctx.Z = r == 0;
            }
            // beq #0x205c20a
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33931786, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33931776, 2, true);
                // mov r0, #1 (literal: 1)
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33931788, true);
                goto loopHead_2;
            }
        loopHead_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931776, 1, true);  // mov r0, #0 (literal: 0)
            ctx.R0 = 0;
        loopHead_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931776, 2, true);  // cmp r0, #0
            {
                uint a = ctx.R0;
                uint b = 0;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // beq #0x205c254
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33931860, true);
                goto loopHead_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33931776, 4, true);  // ldr r0, [pc, #60] (literal: 34741492)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931868);
            ctx.R0 = 34741492;
            // The argument for FUN_0205C144 is the word at offset 36 of a second fixed block, and
            // its result is taken from r0.
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33931588, true);  // bl #0x205c144
            // mov lr, pc
            ctx.R14 = 33931801;
            Recomp.PushActiveCall(33931800); Funcs.FUN_0205C144(ctx); Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this address, the routine returns
            // at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931800)) return;
        loopHead_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931776, 4, true);  // mov r1, r5
            ctx.R1 = ctx.R5;
            // mul r1, r0, r1
            {
                uint r = ctx.R0 * ctx.R1;
                ctx.R1 = r;
            }
            // cmp r5, #2
            {
                uint a = ctx.R5;
                uint b = 2;
                uint r = a - b;
                ctx.Z = r == 0;
            }
            // bne #0x205c222
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33931810, true);
                goto loopHead_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33931808, 1, true);  // sub r1, r1, #1
            {
                uint a = ctx.R1;
                uint b = 1;
                uint r = a - b;
                ctx.R1 = r;
            }
        loopHead_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931808, 15, true);  // add r0, r1, #136 (literal: 136)
            Scheduler.Cycles += CPUTiming.FetchCycles(33931840, 1, true);  // str r0, [r4, #28]
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 136;
            Memory.Write32(ctx.R4 + 28, ctx.R0);
            // mov r0, #6 (literal: 6)
            ctx.R0 = 6;
            // rsbs r0, r1, #6
            {
                uint a = ctx.R0;
                uint b = ctx.R1;
                uint r = unchecked(a - b);
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                ctx.R0 = r;
            }
            // str r0, [r4, #36]
            Memory.Write32(ctx.R4 + 36, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931872);  // ldr r0, [pc, #84] (literal: 35242104)
            ctx.R0 = 35242104;
            // movs r1, #0 (literal: 0)
            {
                // r1 is zero for the three halfword clears below, and the halfword at offset 16 of
                // the third block gets the low 16 bits of the caller's r0.
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            }
            // strh r5, [r0, #16]
            Memory.Write16(ctx.R0 + 16, (ushort)ctx.R5);
            // strh r1, [r0, #8]
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
            // strh r1, [r0, #14]
            Memory.Write16(ctx.R0 + 14, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931868);  // ldr r4, [pc, #40] (literal: 34741492)
            // r4 holds the second block's base again, so both the call's argument and the reload
            // after it come from its offset 36.
            ctx.R4 = 34741492;
            // strh r1, [r0, #12]
            Memory.Write16(ctx.R0 + 12, (ushort)ctx.R1);
            // ldr r0, [r4, #36]
            ctx.R0 = Loads.Word(ctx.R4 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33706264, true);  // bl #0x2025118
            // mov lr, pc
            ctx.R14 = 33931843;
            Recomp.PushActiveCall(33931842); Funcs.FUN_02025118(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931842)) return;
        loopHead_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931840, 6, true);  // ldr r0, [r4, #36]
            // The pointer is read again from offset 36 because the ARM calling convention does not
            // keep r0 across a call, and r1 = 0 is passed with it.
            ctx.R0 = Loads.Word(ctx.R4 + 36);
            // movs r1, #0 (literal: 0)
            {
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            }
            // ldr r0, [r0, #20]
            ctx.R0 = Loads.Word(ctx.R0 + 20);
            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);
            // ldr r2, [r2, #12]
            ctx.R2 = Loads.Word(ctx.R2 + 12);
            // The target is read through three loads: the word at offset 20 of that object, then
            // its first word, then the entry at offset 12 there; bit 0 selects Thumb timing and
            // LookupFunc turns the address into a callable.
            uint stub_target = ctx.R2;
            // blx r2
            ctx.R14 = 33931855; Scheduler.Cycles += CPUTiming.JumpCycles(stub_target, (stub_target & 1) != 0);
            ctx.R14 = 33931855;
            Recomp.LookupFunc(stub_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931854)) return;
        loopHead_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931840, 3, true);  // movs r0, #144
            // movs r0, #144 (literal: 144)
            {
                uint r = 144;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R0 = r;
            }
            // The last call gets 144 in r0, and its return goes through the same unwind check as
            // the others.
            Scheduler.Cycles += CPUTiming.JumpCycles(33916656, true);
            // bl #0x20586f0
            // mov lr, pc
            ctx.R14 = 33931861;
            Recomp.PushActiveCall(33931860); Funcs.FUN_020586F0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931860)) return;
        loopHead_7:
            // ldmia sp!, {r3, r4, r5, pc}
            // Stack Pop: 16 bytes SP += 16
            uint stub_target1;
            // Epilogue: the loop body never repeats, since every path leaves it by goto, throw or
            // break.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33931840, 1, true);
            uint stub_spBase = ctx.R13;
            uint stub_memReadAddr = stub_spBase;
            ctx.R3 = Memory.Read32(stub_memReadAddr);
            ctx.R4 = Memory.Read32(stub_memReadAddr+4);
            ctx.R5 = Memory.Read32(stub_memReadAddr+8);
            // The saved lr slot becomes the branch target rather than going back into r14, as a
            // pop into pc does.
            stub_target1 = Memory.Read32(stub_memReadAddr+12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stub_memReadAddr, 4, false);
            ctx.R13 = stub_spBase + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(stub_target1, (stub_target1 & 1) != 0);
                // A popped address equal to the caller's return address is the normal exit.
                if ((stub_target1 & 0xfffffffe) == stub_mask) goto endOfFunction;
                // A popped address equal to one of these points inside this routine continues at
                // that label.
                switch (stub_target1 & 0xfffffffe) {
                    case 33931786:
                        goto loopHead_1;
                    case 33931788:
                        goto loopHead_2;
                    case 33931810:
                        goto loopHead_4;
                    case 33931854:
                        goto loopHead_6;
                    case 33931860:
                        goto loopHead_7;
                }
                // Unsigned subtraction turns the range test into one compare: addresses below
                // 33931766 wrap to huge values, so only 33931766 through 33931875 count as inside
                // this routine, and since they match no label they raise a JumpError.
                if ((stub_target1 & 0xfffffffe) - 33931766 < 110) {
                    throw Recomp.JumpError("FUN_0205C1F4", 33931860, stub_target1);
                }
                // Any other target leaves the routine: the current lr is kept, IndirectJump runs
                // the jump, and TailJump gets that lr and the same return mask.
                uint stub_returnAddress1 = ctx.R14;
                Recomp.IndirectJump(ctx, stub_target1);
                Recomp.TailJump(ctx, stub_returnAddress1, stub_mask);
                break;
            }
        // CPSR bit 5, the Thumb state bit, is set from bit 0 of the popped address, so an odd
        // address returns in Thumb state and an even one in ARM state.
        endOfFunction:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((stub_target1 & 0x00000001u) << 5) & 0x20u), 255);
        }
    }
}
