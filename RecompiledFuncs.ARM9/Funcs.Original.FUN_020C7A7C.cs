/*
 * Emulates one guest ARM9 Thumb routine that takes an object pointer in R0, keeps it in R5,
 * updates fields at fixed offsets inside it, and ends its normal paths with R0 set to 0 or 1. Each
 * labelled block adds its cycle cost to Scheduler.Cycles. Each block calls other emulated routines
 * with arguments in ctx registers and on the guest stack, and after every call it may leave early
 * while the runtime is unwinding. The pending-resume table at entry lets execution later re-enter
 * at any of those return points. The main work compares and clamps a running value at +176 against
 * a limit at +172, walks a zero-terminated byte table that sets bits in two 32-bit masks at +112
 * and +116, and finally stores a rounded fixed-point value. The epilogue pops the saved registers,
 * then returns to the caller, branches to a label inside the routine, or passes the popped address
 * to the runtime's indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable CS0164 // This label has not been referenced

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled ARM9 functions.
/// </summary>
public unsafe static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry for the guest routine at 0x020C7A7C. It reads R0 and the callee-saved registers
        /// R4–R7, R13 and R14 from ctx. It leaves its result in R0 and restores R4–R7 and R13
        /// before returning. Every emulated branch is a goto to a label named after its guest
        /// address, so control flow matches the guest instruction stream.
        /// </summary>
        public static void FUN_020C7A7C(RecompContext ctx)
        {
            // The decimal argument is the entry address 0x020C7A7C; every decimal address in the
            // resume table and the exit switch likewise equals the hex part of the label it leads
            // to.
            Recomp.NoteEntry(34372220u);
            // The caller's return address with the Thumb bit cleared. The exit compares the popped
            // return address against this value to tell a plain return from any other jump.
            var R14 = ctx.R14 & ~1u;
            // When the runtime is resuming an interrupted call chain, at most one
            // TakePendingResume below matches. Execution then continues just after the matching
            // call, instead of running the prologue again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34372242u)) goto L_020C7A92_0001;
                if (Recomp.TakePendingResume(34372254u)) goto L_020C7A9E_0002;
                if (Recomp.TakePendingResume(34372274u)) goto L_020C7AB2_0003;
                if (Recomp.TakePendingResume(34372278u)) goto L_020C7AB6_0004;
                if (Recomp.TakePendingResume(34372284u)) goto L_020C7ABC_0005;
                if (Recomp.TakePendingResume(34372298u)) goto L_020C7ACA_0006;
                if (Recomp.TakePendingResume(34372300u)) goto L_020C7ACC_0007;
                if (Recomp.TakePendingResume(34372336u)) goto L_020C7AF0_0008;
                if (Recomp.TakePendingResume(34372358u)) goto L_020C7B06_0009;
                if (Recomp.TakePendingResume(34372366u)) goto L_020C7B0E_0010;
                if (Recomp.TakePendingResume(34372376u)) goto L_020C7B18_0011;
                if (Recomp.TakePendingResume(34372386u)) goto L_020C7B22_0012;
                if (Recomp.TakePendingResume(34372398u)) goto L_020C7B2E_0013;
                if (Recomp.TakePendingResume(34372418u)) goto L_020C7B42_0014;
                if (Recomp.TakePendingResume(34372432u)) goto L_020C7B50_0015;
                if (Recomp.TakePendingResume(34372450u)) goto L_020C7B62_0016;
                if (Recomp.TakePendingResume(34372462u)) goto L_020C7B6E_0017;
                if (Recomp.TakePendingResume(34372474u)) goto L_020C7B7A_0018;
                if (Recomp.TakePendingResume(34372490u)) goto L_020C7B8A_0019;
                if (Recomp.TakePendingResume(34372506u)) goto L_020C7B9A_0020;
                if (Recomp.TakePendingResume(34372524u)) goto L_020C7BAC_0021;
                if (Recomp.TakePendingResume(34372538u)) goto L_020C7BBA_0022;
                if (Recomp.TakePendingResume(34372546u)) goto L_020C7BC2_0023;
                if (Recomp.TakePendingResume(34372564u)) goto L_020C7BD4_0024;
                if (Recomp.TakePendingResume(34372570u)) goto L_020C7BDA_0025;
                if (Recomp.TakePendingResume(34372590u)) goto L_020C7BEE_0026;
                if (Recomp.TakePendingResume(34372600u)) goto L_020C7BF8_0027;
                if (Recomp.TakePendingResume(34372624u)) goto L_020C7C10_0028;
                if (Recomp.TakePendingResume(34372642u)) goto L_020C7C22_0029;
                if (Recomp.TakePendingResume(34372644u)) goto L_020C7C24_0030;
                if (Recomp.TakePendingResume(34372648u)) goto L_020C7C28_0031;
                if (Recomp.TakePendingResume(34372668u)) goto L_020C7C3C_0032;
                if (Recomp.TakePendingResume(34372690u)) goto L_020C7C52_0033;
                if (Recomp.TakePendingResume(34372696u)) goto L_020C7C58_0034;
                if (Recomp.TakePendingResume(34372716u)) goto L_020C7C6C_0035;
                if (Recomp.TakePendingResume(34372732u)) goto L_020C7C7C_0036;
                if (Recomp.TakePendingResume(34372754u)) goto L_020C7C92_0037;
                if (Recomp.TakePendingResume(34372792u)) goto L_020C7CB8_0038;
                if (Recomp.TakePendingResume(34372798u)) goto L_020C7CBE_0039;
                if (Recomp.TakePendingResume(34372800u)) goto L_020C7CC0_0040;
                if (Recomp.TakePendingResume(34372808u)) goto L_020C7CC8_0041;
                if (Recomp.TakePendingResume(34372836u)) goto L_020C7CE4_0042;
                if (Recomp.TakePendingResume(34372846u)) goto L_020C7CEE_0043;
                if (Recomp.TakePendingResume(34372872u)) goto L_020C7D08_0044;
                if (Recomp.TakePendingResume(34372888u)) goto L_020C7D18_0045;
                if (Recomp.TakePendingResume(34372890u)) goto L_020C7D1A_0046;
                if (Recomp.TakePendingResume(34372894u)) goto L_020C7D1E_0047;
                if (Recomp.TakePendingResume(34372922u)) goto L_020C7D3A_0048;
                if (Recomp.TakePendingResume(34372952u)) goto L_020C7D58_0049;
                if (Recomp.TakePendingResume(34372970u)) goto L_020C7D6A_0050;
                if (Recomp.TakePendingResume(34372978u)) goto L_020C7D72_0051;
                if (Recomp.TakePendingResume(34372984u)) goto L_020C7D78_0052;
                if (Recomp.TakePendingResume(34373004u)) goto L_020C7D8C_0053;
                if (Recomp.TakePendingResume(34373020u)) goto L_020C7D9C_0054;
                if (Recomp.TakePendingResume(34373022u)) goto L_020C7D9E_0055;
                if (Recomp.TakePendingResume(34373026u)) goto L_020C7DA2_0056;
                if (Recomp.TakePendingResume(34373044u)) goto L_020C7DB4_0057;
                if (Recomp.TakePendingResume(34373050u)) goto L_020C7DBA_0058;
                if (Recomp.TakePendingResume(34373096u)) goto L_020C7DE8_0059;
                if (Recomp.TakePendingResume(34373104u)) goto L_020C7DF0_0060;
                if (Recomp.TakePendingResume(34373130u)) goto L_020C7E0A_0061;
                if (Recomp.TakePendingResume(34373136u)) goto L_020C7E10_0062;
                if (Recomp.TakePendingResume(34373146u)) goto L_020C7E1A_0063;
            }
            // Cycles for the first block are charged before the event check, so a due scheduler
            // event is handled with this block already counted.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7A60u, 2, true) + CPUTiming.FetchCycles(0x020C7A80u, 6, true);
            Recomp.NoteBlock(ctx, 0x020C7A7Cu);
            // Event checks sit only at block starts that a branch can reach again: the entry, the
            // return-1 block at 0x020C7AB2, and the loop body at 0x020C7BDA. Long loops therefore
            // still let scheduled events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C7A7Cu);
            var t28 = ctx.R13;
            // Guest PUSH {R4-R7, LR}: five words go just below SP, lowest register at the lowest
            // address. The epilogue reads them back in the same order.
            var t29 = (t28) - (20u);
            Memory.Write32((t29) + (0u), ctx.R4);
            Memory.Write32((t29) + (4u), ctx.R5);
            Memory.Write32((t29) + (8u), ctx.R6);
            Memory.Write32((t29) + (12u), ctx.R7);
            Memory.Write32((t29) + (16u), ctx.R14);
            // Adjusts the cycle count for the five back-to-back stores through
            // CPUTiming.SequentialSaving. This mirrors the matching call in the epilogue.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((t29), 5, true);
            // SP first drops by the 20 bytes just pushed, then by 44 more for a local frame. That
            // frame holds the outgoing stack argument at [SP], a saved pointer at [SP+4], and
            // scratch buffers at SP+8, SP+20 and SP+32.
            ctx.R13 = ctx.R13 - 20;
            ctx.R13 = ctx.R13 - 44;
            // R5 keeps the incoming object pointer for the whole routine. Every field access below
            // is R5 plus a fixed offset, except where R5 itself is advanced just before a return.
            ctx.R5 = ctx.R0;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 132;
            // First gate: the word at +132. When it is nonzero, the routine releases the pointer
            // at +104 and returns 0 at once. When it is zero, control goes to the countdown at
            // 0x020C7A9E.
            ctx.R1 = Loads.Word(ctx.R1);
            var t30 = ctx.R1;
            var t31 = 0u;
            var t32 = (t30) - (t31);
            // Guest condition flags are kept in ctx.N, Z, C and V so that later conditional
            // branches, and callees, see what the guest CPU would. Comparing against zero always
            // sets C and always clears V.
            ctx.N = (int)(t32) < 0;
            ctx.Z = (t32) == 0;
            ctx.C = (t30) >= (t31);
            ctx.V = ((int)((t30) ^ (t31)) & (int)((t30) ^ (t32))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7A9Eu, true);
                goto L_020C7A9E_0002;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7A80u, 3, true);
            // The word at +104 is a pointer to a second record that the rest of the routine reads
            // through. On this path it is handed to FUN_020936EC before being cleared.
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ECu, true);
            // R14 receives the return address with bit 0 set, the Thumb marker the callee would
            // see on the guest.
            ctx.R14 = 0x020C7A93u;
            Recomp.PushActiveCall(0x020C7A92u);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            // While the runtime is unwinding, the routine returns at once unless TryResumeAt
            // accepts this return address. In that case execution falls through to the label
            // below, as after a normal return. Every call site follows the same pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7A92u)) return;
        L_020C7A92_0001:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7A80u, 6, true);
            // Clears the pointer at +104 and writes 1 into the byte at +100. R0 stays 0, which is
            // the value returned on this path.
            ctx.R0 = 0;
            Memory.Write32(ctx.R5 + 104, ctx.R0);
            ctx.R1 = 1;
            var t33 = ctx.R5;
            var t34 = 100u;
            var t35 = (t33) + (t34);
            ctx.N = (int)(t35) < 0;
            ctx.Z = (t35) == 0;
            ctx.C = (t35) < (t33);
            ctx.V = ((int)((t33) ^ (t35)) & (int)((t34) ^ (t35))) < 0;
            // R5 is advanced to +100 here. The exit reloads R5 from the stack, so the caller never
            // sees this change.
            ctx.R5 = t35;
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7E1Au, true);
            goto L_020C7E1A_0063;
        L_020C7A9E_0002:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7A80u, 1, true) + CPUTiming.FetchCycles(0x020C7AA0u, 4, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 184;
            // Second gate: the word at +184 works as a countdown. When it is nonzero, it is
            // decremented and the routine returns 1 without doing anything else. Example: a stored
            // 3 becomes 2.
            ctx.R1 = Loads.Word(ctx.R1);
            var t36 = ctx.R1;
            var t37 = 0u;
            var t38 = (t36) - (t37);
            ctx.N = (int)(t38) < 0;
            ctx.Z = (t38) == 0;
            ctx.C = (t36) >= (t37);
            ctx.V = ((int)((t36) ^ (t37)) & (int)((t36) ^ (t38))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7AB6u, true);
                goto L_020C7AB6_0004;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AA0u, 5, true);
            // R0 still holds the incoming object pointer here because nothing since entry changed
            // it. The load therefore rereads the same +184 word that was just tested.
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R5 = ctx.R5 + 184;
            var t39 = ctx.R0;
            var t40 = 1u;
            var t41 = (t39) - (t40);
            ctx.C = (t39) >= (t40);
            ctx.V = ((int)((t39) ^ (t40)) & (int)((t39) ^ (t41))) < 0;
            ctx.R0 = t41;
            // R5 was advanced to +184 just above, so this store writes the decremented count back
            // into the same field.
            Memory.Write32(ctx.R5, ctx.R0);
        // Shared return-1 block, reached from the countdown, from the end-of-update comparisons
        // and from the final threshold test. It is a backward-branch target, so it checks for due
        // events.
        L_020C7AB2_0003:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AA0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020C7AB2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C7AB2u);
            var t42 = 1u;
            ctx.N = (int)(t42) < 0;
            ctx.Z = (t42) == 0;
            ctx.R0 = t42;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7E1Au, true);
            goto L_020C7E1A_0063;
        L_020C7AB6_0004:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AA0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7DD0u);
            // Loads a constant into R1 as the second argument to FUN_020C49E8. The cycles for
            // reading it come from the word at 0x020C7DD0. R0 still holds the object pointer as
            // the first argument.
            ctx.R1 = 34655600;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C49E8u, true);
            ctx.R14 = 0x020C7ABDu;
            Recomp.PushActiveCall(0x020C7ABCu);
            Funcs.FUN_020C49E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7ABCu)) return;
        L_020C7ABC_0005:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AA0u, 2, true) + CPUTiming.FetchCycles(0x020C7AC0u, 2, true);
            ctx.R1 = Loads.Word(ctx.R5 + 104);
            // Byte +14 of the record at +104 selects where R4 comes from. When it equals 4, R4 is
            // the signed halfword at +18; for any other value, R4 is the byte at +7. R4 later
            // serves as a bit index into the masks at +112.
            ctx.R0 = Memory.Read8(ctx.R1 + 14);
            var t45 = ctx.R0;
            var t46 = 4u;
            var t47 = (t45) - (t46);
            ctx.Z = (t47) == 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7ACAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AC0u, 3, true);
                ctx.R0 = 18;
                ctx.R4 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7ACCu, true);
                goto L_020C7ACC_0007;
            }
        L_020C7ACA_0006:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AC0u, 1, true);
            ctx.R4 = Memory.Read8(ctx.R1 + 7);
        L_020C7ACC_0007:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AC0u, 10, true) + CPUTiming.FetchCycles(0x020C7AE0u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 176;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 180;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 176;
            Memory.Write32(ctx.R0, ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = Loads.Word(ctx.R0);
            var t48 = ctx.R2;
            var t49 = ctx.R1;
            var t50 = (t48) - (t49);
            ctx.N = (int)(t50) < 0;
            ctx.Z = (t50) == 0;
            ctx.V = ((int)((t48) ^ (t49)) & (int)((t48) ^ (t50))) < 0;
            // Branch taken when the sum is less than or equal to the limit. Z or N≠V is the signed
            // "less or equal" condition after a subtraction.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7AF0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AE0u, 3, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 176;
                Memory.Write32(ctx.R0, ctx.R1);
            }
        L_020C7AF0_0008:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AE0u, 3, true);
            // When the word at +48 is zero, the whole fixed-point block through 0x020C7B62 is
            // skipped.
            ctx.R0 = Loads.Word(ctx.R5 + 48);
            var t51 = ctx.R0;
            ctx.Z = (t51) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7B62u, true);
                goto L_020C7B62_0016;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7AE0u, 5, true) + CPUTiming.FetchCycles(0x020C7B00u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            // R7 points at a scratch buffer at SP+32. FUN_01FF8FC0 receives the object's +160 and
            // +148 fields by address, and that buffer as its output.
            ctx.R7 = ctx.R13 + 32;
            ctx.R0 = ctx.R0 + 160;
            ctx.R1 = ctx.R1 + 148;
            var t52 = ctx.R7;
            var t53 = 0u;
            var t54 = (t52) + (t53);
            ctx.N = (int)(t54) < 0;
            ctx.Z = (t54) == 0;
            ctx.C = (t54) < (t52);
            ctx.V = ((int)((t52) ^ (t54)) & (int)((t53) ^ (t54))) < 0;
            ctx.R2 = t54;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C7B07u;
            Recomp.PushActiveCall(0x020C7B06u);
            Funcs.FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B06u)) return;
        L_020C7B06_0009:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B00u, 4, true);
            var t55 = ctx.R5;
            var t56 = 0u;
            var t57 = (t55) + (t56);
            ctx.N = (int)(t57) < 0;
            ctx.Z = (t57) == 0;
            ctx.C = (t57) < (t55);
            ctx.V = ((int)((t55) ^ (t57)) & (int)((t56) ^ (t57))) < 0;
            ctx.R0 = t57;
            // Calls through a function table: the object's first word points to a table, and the
            // entry 12 bytes into that table is called. LookupFunc maps the guest address to its
            // emulated function. Unlike direct calls, there is no Push/PopActiveCall around it.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            var t58 = ctx.R1;
            ctx.R14 = 0x020C7B0Fu;
            Scheduler.Cycles += CPUTiming.JumpCycles(t58, (t58 & 1) != 0);
            ctx.R14 = 0x020C7B0Fu;
            Recomp.LookupFunc(t58)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B0Eu)) return;
        L_020C7B0E_0010:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B00u, 5, true);
            // The table call's result is kept in R6, the target for the next several calls.
            ctx.R6 = ctx.R0;
            var t59 = ctx.R7;
            var t60 = 0u;
            var t61 = (t59) + (t60);
            ctx.N = (int)(t61) < 0;
            ctx.Z = (t61) == 0;
            ctx.C = (t61) < (t59);
            ctx.V = ((int)((t59) ^ (t61)) & (int)((t60) ^ (t61))) < 0;
            ctx.R0 = t61;
            // FUN_01FF90FC reads the SP+32 buffer and fills SP+20. The next call then takes the
            // words at SP+24 and SP+20 as its R1 and R2.
            ctx.R1 = ctx.R13 + 20;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C7B19u;
            Recomp.PushActiveCall(0x020C7B18u);
            Funcs.FUN_01FF90FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B18u)) return;
        L_020C7B18_0011:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B00u, 4, true) + CPUTiming.FetchCycles(0x020C7B20u, 1, true);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            var t62 = ctx.R6;
            var t63 = 0u;
            var t64 = (t62) + (t63);
            ctx.N = (int)(t64) < 0;
            ctx.Z = (t64) == 0;
            ctx.C = (t64) < (t62);
            ctx.V = ((int)((t62) ^ (t64)) & (int)((t63) ^ (t64))) < 0;
            ctx.R0 = t64;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C7B23u;
            Recomp.PushActiveCall(0x020C7B22u);
            Funcs.FUN_01FF87CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B22u)) return;
        L_020C7B22_0012:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B20u, 6, true);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            // R0 is the field 36 bytes into the R6 object, and R1 is the object's +148 field, for
            // FUN_02095118.
            ctx.R0 = ctx.R0 + 36;
            var t65 = ctx.R1;
            var t66 = 148u;
            var t67 = (t65) + (t66);
            ctx.N = (int)(t67) < 0;
            ctx.Z = (t67) == 0;
            ctx.C = (t67) < (t65);
            ctx.V = ((int)((t65) ^ (t67)) & (int)((t66) ^ (t67))) < 0;
            ctx.R1 = t67;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
            ctx.R14 = 0x020C7B2Fu;
            Recomp.PushActiveCall(0x020C7B2Eu);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B2Eu)) return;
        L_020C7B2E_0013:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B20u, 9, true) + CPUTiming.FetchCycles(0x020C7B40u, 1, true);
            // R0 becomes 4096 (1 shl 12) and is stored at [SP], the slot where the guest calling
            // convention passes a fifth argument.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 12;
            ctx.R2 = 1;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7DD4u);
            // 4294963200 is 0xFFFFF000, which is -4096 as a signed word. It goes to FUN_01FF877C
            // in R3, with R0 and R1 both pointing at R6 and R2 equal to 4096.
            ctx.R3 = 4294963200;
            ctx.R0 = ctx.R6;
            var t68 = ctx.R6;
            var t69 = 0u;
            var t70 = (t68) + (t69);
            ctx.V = ((int)((t68) ^ (t70)) & (int)((t69) ^ (t70))) < 0;
            ctx.R1 = t70;
            var t71 = ctx.R2;
            t71 = t71 << 12;
            ctx.N = (int)(t71) < 0;
            ctx.Z = (t71) == 0;
            // For a left shift by 12, the carry is the last bit shifted out, bit 20 of the value
            // before the shift.
            ctx.C = (ctx.R2 & 1048576) != 0;
            ctx.R2 = t71;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C7B43u;
            Recomp.PushActiveCall(0x020C7B42u);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B42u)) return;
        L_020C7B42_0014:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B40u, 7, true);
            // Takes the word at R6+32 and sign-extends it into R1:R0 as a 64-bit value. The second
            // operand is the 64-bit value 410 in R3:R2, and both go to FUN_020185C8.
            ctx.R0 = Loads.Word(ctx.R6 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7DD8u);
            ctx.R2 = 410;
            var t72 = (uint)((int)(ctx.R0) >> 31);
            // An arithmetic shift right by 31 leaves bit 30 as the last bit shifted out, so bit 30
            // sets the carry.
            ctx.C = (ctx.R0 & 1073741824) != 0;
            ctx.R1 = t72;
            ctx.R3 = 0;
            var t73 = 0u;
            ctx.N = (int)(t73) < 0;
            ctx.Z = (t73) == 0;
            // R7 becomes 0 here so that it can serve as the zero high word in the add-with-carry
            // after the call.
            ctx.R7 = t73;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            ctx.R14 = 0x020C7B51u;
            Recomp.PushActiveCall(0x020C7B50u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B50u)) return;
        L_020C7B50_0015:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B40u, 8, true) + CPUTiming.FetchCycles(0x020C7B60u, 1, true);
            ctx.R2 = 1;
            // R2 becomes 2048, half of 4096. It is added to the 64-bit result in R1:R0 before the
            // shift, so the divide by 4096 below rounds to the nearest value, with halves rounded
            // up.
            ctx.R2 = ctx.R2 << 12;
            ctx.R2 = ctx.R2 >> 1;
            var t74 = ctx.R0;
            var t75 = ctx.R2;
            var t76 = (t74) + (t75);
            ctx.C = (t76) < (t74);
            ctx.R2 = t76;
            // Add-with-carry: the high word gets R7, which is 0, plus the carry out of the
            // low-word add. The pair R1:R2 therefore holds the exact 64-bit sum.
            ctx.R1 = ctx.R1 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
            // Bits 12 to 43 of the 64-bit sum are assembled into one word: the low 12 bits of the
            // high word become the top bits, and the low word shifted right by 12 fills the rest.
            // Example: a sum of 0:12288 gives 3.
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            // The rounded value replaces the word at R6+32 that the calculation started from.
            Memory.Write32(ctx.R6 + 32, ctx.R1);
        L_020C7B62_0016:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B60u, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 176;
            ctx.R1 = Loads.Word(ctx.R1);
            var t77 = ctx.R5;
            var t78 = 0u;
            var t79 = (t77) + (t78);
            ctx.N = (int)(t79) < 0;
            ctx.Z = (t79) == 0;
            ctx.C = (t79) < (t77);
            ctx.V = ((int)((t77) ^ (t79)) & (int)((t78) ^ (t79))) < 0;
            ctx.R0 = t79;
            // FUN_020C4CEC receives the object in R0 and the clamped value at +176 in R1. This
            // call is made on both paths through the +48 test.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4CECu, true);
            ctx.R14 = 0x020C7B6Fu;
            Recomp.PushActiveCall(0x020C7B6Eu);
            Funcs.FUN_020C4CEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B6Eu)) return;
        L_020C7B6E_0017:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B60u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 128;
            ctx.R0 = Loads.Word(ctx.R0);
            var t80 = ctx.R0;
            ctx.Z = (t80) == 0;
            // A nonzero word at +128 skips all table and mask work and goes straight to the final
            // comparison at 0x020C7DA2.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7B7Au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B60u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DA2u, true);
                goto L_020C7DA2_0056;
            }
        L_020C7B7A_0018:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B60u, 3, true) + CPUTiming.FetchCycles(0x020C7B80u, 4, true);
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            // The byte at +8 of the record has 243 added to it and is truncated to 8 bits, which
            // equals subtracting 13 modulo 256. The unsigned compare with 2 then picks out the
            // values 13, 14 and 15. Example: 14 gives 1, so the path continues; 20 gives 7, so
            // control jumps to 0x020C7CC8.
            ctx.R0 = Memory.Read8(ctx.R0 + 8);
            ctx.R0 = ctx.R0 + 243;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            var t81 = ctx.R0;
            var t82 = 2u;
            var t83 = (t81) - (t82);
            ctx.Z = (t83) == 0;
            ctx.C = (t81) >= (t82);
            // Branch to the next block when the result is lower or equal (carry clear or Z set).
            // Any higher value skips the table loop.
            if ((!(ctx.C)) || (ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7B8Au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B80u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CC8u, true);
                goto L_020C7CC8_0041;
            }
        L_020C7B8A_0019:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B80u, 8, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 176;
            var t84 = ctx.R1;
            var t85 = 172u;
            var t86 = (t84) + (t85);
            ctx.N = (int)(t86) < 0;
            ctx.Z = (t86) == 0;
            ctx.C = (t86) < (t84);
            ctx.V = ((int)((t84) ^ (t86)) & (int)((t85) ^ (t86))) < 0;
            ctx.R1 = t86;
            // FUN_01FF8F20 takes the running value at +176 and the limit at +172. Its result is
            // kept in R6 for FUN_01FF9210.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C7B9Bu;
            Recomp.PushActiveCall(0x020C7B9Au);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7B9Au)) return;
        L_020C7B9A_0020:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7B80u, 3, true) + CPUTiming.FetchCycles(0x020C7BA0u, 6, true);
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            // R7 points at a scratch buffer at SP+8. FUN_01FF8FC0 fills it from the +160 and +148
            // fields, then FUN_01FF9210 receives the same buffer as both R1 and R3.
            ctx.R7 = ctx.R13 + 8;
            ctx.R0 = ctx.R0 + 160;
            ctx.R1 = ctx.R1 + 148;
            var t87 = ctx.R7;
            var t88 = 0u;
            var t89 = (t87) + (t88);
            ctx.N = (int)(t89) < 0;
            ctx.Z = (t89) == 0;
            ctx.C = (t89) < (t87);
            ctx.V = ((int)((t87) ^ (t89)) & (int)((t88) ^ (t89))) < 0;
            ctx.R2 = t89;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C7BADu;
            Recomp.PushActiveCall(0x020C7BACu);
            Funcs.FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7BACu)) return;
        L_020C7BAC_0021:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7BA0u, 7, true);
            ctx.R2 = ctx.R5;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R2 + 148;
            var t90 = ctx.R7;
            var t91 = 0u;
            var t92 = (t90) + (t91);
            ctx.N = (int)(t92) < 0;
            ctx.Z = (t92) == 0;
            ctx.C = (t92) < (t90);
            ctx.V = ((int)((t90) ^ (t92)) & (int)((t91) ^ (t92))) < 0;
            ctx.R3 = t92;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C7BBBu;
            Recomp.PushActiveCall(0x020C7BBAu);
            Funcs.FUN_01FF9210(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7BBAu)) return;
        L_020C7BBA_0022:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7BA0u, 3, true);
            // The word at +84 is made non-negative: a negative value is replaced by 0 minus
            // itself. The signed "greater or equal" test skips that step for zero or positive
            // values.
            ctx.R6 = Loads.Word(ctx.R5 + 84);
            var t93 = ctx.R6;
            var t94 = 0u;
            var t95 = (t93) - (t94);
            ctx.N = (int)(t95) < 0;
            ctx.V = ((int)((t93) ^ (t94)) & (int)((t93) ^ (t95))) < 0;
            if ((ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7BC2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7BC0u, 1, true);
                ctx.R6 = 0 - ctx.R6;
            }
        L_020C7BC2_0023:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7BC0u, 9, true);
            // Halves the value, rounding toward zero. The logical shift adds the sign bit before
            // the arithmetic shift right by 1. Example: a stored -7 becomes 7 here and then 3.
            ctx.R3 = ctx.R6 >> 31;
            ctx.R1 = ctx.R5;
            ctx.R3 = ctx.R6 + ctx.R3;
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            var t96 = ctx.R1;
            var t97 = 148u;
            var t98 = (t96) + (t97);
            ctx.V = ((int)((t96) ^ (t98)) & (int)((t97) ^ (t98))) < 0;
            ctx.R1 = t98;
            ctx.R2 = ctx.R13 + 8;
            var t99 = (uint)((int)(ctx.R3) >> 1);
            ctx.N = (int)(t99) < 0;
            ctx.Z = (t99) == 0;
            ctx.C = (ctx.R3 & 1) != 0;
            ctx.R3 = t99;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F24u, true);
            ctx.R14 = 0x020C7BD5u;
            Recomp.PushActiveCall(0x020C7BD4u);
            // FUN_02098F24 takes the record at +104, the object's +148 field, the SP+8 buffer and
            // the halved value in R3.
            Funcs.FUN_02098F24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7BD4u)) return;
        L_020C7BD4_0024:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7BC0u, 3, true);
            // Starts the table walk: R6 is the byte index, beginning at 0, and R7 holds the
            // constant 1 used as the bit to shift. The loop test is at 0x020C7CC0.
            ctx.R6 = 0;
            ctx.R7 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CC0u, true);
            goto L_020C7CC0_0040;
        L_020C7BDA_0025:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7BC0u, 3, true) + CPUTiming.FetchCycles(0x020C7BE0u, 3, true);
            // Loop body, run once for each nonzero byte of the table. The byte is stored into +7
            // of the record at +104 and reread into R4 as a bit index.
            Recomp.NoteBlock(ctx, 0x020C7BDAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C7BDAu);
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            Memory.Write8(ctx.R0 + 7, (byte)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            ctx.R4 = Memory.Read8(ctx.R0 + 7);
            var t100 = ctx.R4;
            var t101 = 32u;
            // Indexes 0 to 31 select bit R4 of the mask word at +112. Indexes of 32 and above
            // select bit R4−32 of the word at +116, with R0 picking the word. Example: index 35
            // sets bit 3 of the +116 word.
            ctx.C = (t100) >= (t101);
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7BEEu, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7BE0u, 4, true);
                var t102 = ctx.R7;
                var t103 = 0u;
                var t104 = (t102) + (t103);
                ctx.C = (t104) < (t102);
                ctx.R3 = t104;
                ctx.R3 = Shifter.LSL(ctx.R3, ctx.R4 & 255u);
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7BF8u, true);
                goto L_020C7BF8_0027;
            }
        L_020C7BEE_0026:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7BE0u, 5, true);
            ctx.R1 = ctx.R4;
            var t105 = ctx.R1;
            var t106 = 32u;
            var t107 = (t105) - (t106);
            ctx.C = (t105) >= (t106);
            ctx.R1 = t107;
            ctx.R3 = 1;
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R1 & 255u);
            ctx.R0 = 1;
        L_020C7BF8_0027:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7BE0u, 4, true) + CPUTiming.FetchCycles(0x020C7C00u, 2, true);
            // R0 was 0 or 1, so R2 becomes the object pointer plus 0 or 4 for the +112 load.
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R2 + 112);
            var t108 = ctx.R3;
            var t109 = 0u;
            var t110 = (t108) + (t109);
            ctx.V = ((int)((t108) ^ (t110)) & (int)((t109) ^ (t110))) < 0;
            ctx.R1 = t110;
            var t111 = (uint)(ctx.R1) & ctx.R0;
            ctx.Z = (t111) == 0;
            // A bit that is already set means this index has been handled before, so the entry is
            // skipped and the loop moves on to the next byte.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CBEu, true);
                goto L_020C7CBE_0039;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C00u, 6, true);
            // Marks the index as handled before calling FUN_02098988 with the index reduced to its
            // low 8 bits. The mask is updated even when the call returns 0.
            ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write32(ctx.R2 + 112, ctx.R0);
            ctx.R0 = (uint)(ctx.R4) << 24;
            var t112 = (uint)(ctx.R0) >> 24;
            ctx.N = (int)(t112) < 0;
            ctx.Z = (t112) == 0;
            ctx.C = (ctx.R0 & 8388608) != 0;
            ctx.R0 = t112;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
            ctx.R14 = 0x020C7C11u;
            Recomp.PushActiveCall(0x020C7C10u);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7C10u)) return;
        L_020C7C10_0028:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C00u, 3, true);
            // The returned pointer is kept at [SP+4] for the later table call. A zero result skips
            // the rest of this entry.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            var t113 = ctx.R0;
            ctx.Z = (t113) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CBEu, true);
                goto L_020C7CBE_0039;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C00u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 104);
            ctx.R0 = Memory.Read8(ctx.R1 + 14);
            var t114 = ctx.R0;
            var t115 = 4u;
            var t116 = (t114) - (t115);
            ctx.Z = (t116) == 0;
            ctx.C = (t114) >= (t115);
            ctx.V = ((int)((t114) ^ (t115)) & (int)((t114) ^ (t116))) < 0;
            // Byte +14 of the record equal to 4 passes 2 to FUN_02092380; any other value passes
            // 0.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7C22u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C00u, 1, true) + CPUTiming.FetchCycles(0x020C7C20u, 1, true);
                var t117 = 2u;
                ctx.N = (int)(t117) < 0;
                ctx.Z = (t117) == 0;
                ctx.R0 = t117;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7C24u, true);
                goto L_020C7C24_0030;
            }
        L_020C7C22_0029:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C20u, 1, true);
            var t118 = 0u;
            ctx.N = (int)(t118) < 0;
            ctx.Z = (t118) == 0;
            ctx.R0 = t118;
        L_020C7C24_0030:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092380u, true);
            ctx.R14 = 0x020C7C29u;
            Recomp.PushActiveCall(0x020C7C28u);
            Funcs.FUN_02092380(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7C28u)) return;
        L_020C7C28_0031:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C20u, 4, true);
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            ctx.R1 = Memory.Read8(ctx.R0 + 14);
            var t119 = ctx.R1;
            var t120 = 4u;
            var t121 = (t119) - (t120);
            ctx.Z = (t121) == 0;
            // Records whose byte +14 is not 4 branch to 0x020C7C92.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7C92u, true);
                goto L_020C7C92_0037;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C20u, 4, true);
            ctx.R1 = 22;
            // When the signed halfword at +22 is 5 or more, FUN_020936B4 and the work after it are
            // skipped, and the loop ends through 0x020C7C7C.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            var t122 = ctx.R1;
            var t123 = 5u;
            var t124 = (t122) - (t123);
            ctx.N = (int)(t124) < 0;
            ctx.Z = (t124) == 0;
            ctx.C = (t122) >= (t123);
            ctx.V = ((int)((t122) ^ (t123)) & (int)((t122) ^ (t124))) < 0;
            if ((ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7C7Cu, true);
                goto L_020C7C7C_0036;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936B4u, true);
            ctx.R14 = 0x020C7C3Du;
            Recomp.PushActiveCall(0x020C7C3Cu);
            Funcs.FUN_020936B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7C3Cu)) return;
        L_020C7C3C_0032:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C20u, 2, true) + CPUTiming.FetchCycles(0x020C7C40u, 9, true);
            // The record returned by FUN_020936B4 is filled in: byte +6 receives the bit index in
            // R4, byte +7 the low byte of the signed halfword at +18, and byte +8 the value 1. R6
            // now holds this record, so the loop index is gone; this path always leaves the loop.
            ctx.R6 = ctx.R0;
            Memory.Write8(ctx.R6 + 6, (byte)ctx.R4);
            ctx.R0 = 18;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            Memory.Write8(ctx.R6 + 7, (byte)ctx.R0);
            ctx.R0 = 1;
            Memory.Write8(ctx.R6 + 8, (byte)ctx.R0);
            ctx.R0 = 1;
            var t125 = ctx.R0;
            var t126 = 189u;
            var t127 = (t125) - (t126);
            ctx.N = (int)(t127) < 0;
            ctx.Z = (t127) == 0;
            ctx.C = (t125) >= (t126);
            ctx.V = ((int)((t125) ^ (t126)) & (int)((t125) ^ (t127))) < 0;
            // R0 becomes 1 − 189 = −188, the argument to FUN_02026998. Its result is kept in R7
            // and tested after the next call.
            ctx.R0 = t127;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x020C7C53u;
            Recomp.PushActiveCall(0x020C7C52u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7C52u)) return;
        L_020C7C52_0033:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C40u, 3, true);
            var t128 = ctx.R0;
            var t129 = 0u;
            var t130 = (t128) + (t129);
            ctx.N = (int)(t130) < 0;
            ctx.Z = (t130) == 0;
            ctx.C = (t130) < (t128);
            ctx.V = ((int)((t128) ^ (t130)) & (int)((t129) ^ (t130))) < 0;
            ctx.R7 = t130;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x020C7C59u;
            Recomp.PushActiveCall(0x020C7C58u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7C58u)) return;
        L_020C7C58_0034:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C40u, 4, true) + CPUTiming.FetchCycles(0x020C7C60u, 2, true);
            ctx.R1 = 188;
            // The pointer returned by FUN_02026E04 receives 188 in its first word and 1 in its
            // second. This happens before the R7 test, so it is done even when FUN_02026998
            // returned 0.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            var t131 = ctx.R7;
            var t132 = 0u;
            var t133 = (t131) - (t132);
            ctx.N = (int)(t133) < 0;
            ctx.Z = (t133) == 0;
            ctx.C = (t131) >= (t132);
            ctx.V = ((int)((t131) ^ (t132)) & (int)((t131) ^ (t133))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7C7Cu, true);
                goto L_020C7C7C_0036;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C60u, 4, true);
            // Calls entry +12 of the function table of the object saved at [SP+4]. That object's
            // pointer is passed in R0.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            var t134 = ctx.R1;
            ctx.R14 = 0x020C7C6Du;
            Scheduler.Cycles += CPUTiming.JumpCycles(t134, (t134 & 1) != 0);
            ctx.R14 = 0x020C7C6Du;
            Recomp.LookupFunc(t134)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7C6Cu)) return;
        L_020C7C6C_0035:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C60u, 8, true);
            // FUN_020C7764 gets R0 = the FUN_02026998 result, R1 = the filled record, R2 = the
            // table call's result, R3 = 0, and 0 at [SP] as its fifth argument.
            ctx.R2 = ctx.R0;
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            var t135 = ctx.R6;
            var t136 = 0u;
            var t137 = (t135) + (t136);
            ctx.C = (t137) < (t135);
            ctx.V = ((int)((t135) ^ (t137)) & (int)((t136) ^ (t137))) < 0;
            ctx.R1 = t137;
            var t138 = 0u;
            ctx.N = (int)(t138) < 0;
            ctx.Z = (t138) == 0;
            ctx.R3 = t138;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7764u, true);
            ctx.R14 = 0x020C7C7Du;
            Recomp.PushActiveCall(0x020C7C7Cu);
            Funcs.FUN_020C7764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7C7Cu)) return;
        L_020C7C7C_0036:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C60u, 2, true) + CPUTiming.FetchCycles(0x020C7C80u, 9, true);
            // Sets the flag at +128 and copies the running value at +176 into the limit at +172.
            // The final check at 0x020C7CC8 therefore sees the two as equal.
            ctx.R0 = ctx.R5;
            ctx.R1 = 1;
            ctx.R0 = ctx.R0 + 128;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 176;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CC8u, true);
            goto L_020C7CC8_0041;
        L_020C7C92_0037:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C80u, 3, true);
            // For other records, the byte at +8 decides. The values 13, 14, 15 and 27 go straight
            // to FUN_020A2284. Any other value first sets +128 to 1 and copies +176 into +172, as
            // at 0x020C7C7C, but the loop then continues.
            ctx.R0 = Memory.Read8(ctx.R0 + 8);
            var t139 = ctx.R0;
            var t140 = 13u;
            var t141 = (t139) - (t140);
            ctx.N = (int)(t141) < 0;
            ctx.Z = (t141) == 0;
            ctx.C = (t139) >= (t140);
            ctx.V = ((int)((t139) ^ (t140)) & (int)((t139) ^ (t141))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CB8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C80u, 2, true);
                var t142 = ctx.R0;
                var t143 = 14u;
                var t144 = (t142) - (t143);
                ctx.N = (int)(t144) < 0;
                ctx.Z = (t144) == 0;
                ctx.C = (t142) >= (t143);
                ctx.V = ((int)((t142) ^ (t143)) & (int)((t142) ^ (t144))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CB8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7C80u, 2, true);
                    var t145 = ctx.R0;
                    var t146 = 15u;
                    var t147 = (t145) - (t146);
                    ctx.N = (int)(t147) < 0;
                    ctx.Z = (t147) == 0;
                    ctx.C = (t145) >= (t146);
                    ctx.V = ((int)((t145) ^ (t146)) & (int)((t145) ^ (t147))) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CB8u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CA0u, 2, true);
                        var t148 = ctx.R0;
                        var t149 = 27u;
                        var t150 = (t148) - (t149);
                        ctx.N = (int)(t150) < 0;
                        ctx.Z = (t150) == 0;
                        ctx.C = (t148) >= (t149);
                        ctx.V = ((int)((t148) ^ (t149)) & (int)((t148) ^ (t150))) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CB8u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CA0u, 10, true);
                            ctx.R1 = ctx.R5;
                            ctx.R1 = ctx.R1 + 128;
                            ctx.R0 = 1;
                            Memory.Write32(ctx.R1, ctx.R0);
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 176;
                            ctx.R1 = Loads.Word(ctx.R0);
                            ctx.R0 = ctx.R5;
                            var t151 = ctx.R0;
                            var t152 = 172u;
                            var t153 = (t151) + (t152);
                            ctx.N = (int)(t153) < 0;
                            ctx.Z = (t153) == 0;
                            ctx.C = (t153) < (t151);
                            ctx.V = ((int)((t151) ^ (t153)) & (int)((t152) ^ (t153))) < 0;
                            ctx.R0 = t153;
                            Memory.Write32(ctx.R0, ctx.R1);
                        }
                    }
                }
            }
        L_020C7CB8_0038:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CA0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2284u, true);
            ctx.R14 = 0x020C7CBFu;
            Recomp.PushActiveCall(0x020C7CBEu);
            // FUN_020A2284 receives the record at +104.
            Funcs.FUN_020A2284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7CBEu)) return;
        L_020C7CBE_0039:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CA0u, 1, true);
            // Advances to the next table byte.
            ctx.R6 = ctx.R6 + 1;
        L_020C7CC0_0040:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CC0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7DDCu);
            // Loads a fixed base address into R0. The loop reads bytes at base + R6 and stops at
            // the first zero byte, so the table must end with a 0.
            ctx.R0 = 35288428;
            ctx.R1 = Memory.Read8(ctx.R0 + ctx.R6);
            var t154 = ctx.R1;
            ctx.Z = (t154) == 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7BDAu, true);
                goto L_020C7BDA_0025;
            }
        // After the loop, or when it is skipped, the routine checks whether +176 equals +172. Only
        // when they match is R4, the last bit index set, processed once more below.
        L_020C7CC8_0041:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CC0u, 8, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 176;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            ctx.R0 = Loads.Word(ctx.R0);
            var t155 = ctx.R1 - ctx.R0;
            ctx.Z = (t155) == 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DA2u, true);
                goto L_020C7DA2_0056;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CC0u, 2, true);
            var t156 = ctx.R4;
            var t157 = 32u;
            ctx.C = (t156) >= (t157);
            // The same split of a 0–63 index into word and bit as in the loop, with R1 giving the
            // word offset. Example: index 5 gives R2 = 32 and R1 = 0.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CE4u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7CC0u, 2, true) + CPUTiming.FetchCycles(0x020C7CE0u, 2, true);
                ctx.R2 = 1;
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R4 & 255u);
                ctx.R1 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7CEEu, true);
                goto L_020C7CEE_0043;
            }
        L_020C7CE4_0042:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7CE0u, 5, true);
            ctx.R0 = ctx.R4;
            var t158 = ctx.R0;
            var t159 = 32u;
            var t160 = (t158) - (t159);
            ctx.C = (t158) >= (t159);
            ctx.R0 = t160;
            ctx.R2 = 1;
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 255u);
            ctx.R1 = 1;
        L_020C7CEE_0043:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CE0u, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = ctx.R0 + 112;
            // R0 is the object plus 112, and R1 is 0 or 4, so this reads the mask word the bit
            // belongs to. R6 keeps the single-bit mask.
            ctx.R3 = Loads.Word(ctx.R0 + ctx.R1);
            var t161 = ctx.R2;
            var t162 = 0u;
            var t163 = (t161) + (t162);
            ctx.V = ((int)((t161) ^ (t163)) & (int)((t162) ^ (t163))) < 0;
            ctx.R6 = t163;
            var t164 = ctx.R6 & ctx.R3;
            ctx.Z = (t164) == 0;
            // When the bit is already set, everything below is skipped up to the final comparison.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DA2u, true);
                goto L_020C7DA2_0056;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7CE0u, 2, true) + CPUTiming.FetchCycles(0x020C7D00u, 4, true);
            // Sets the bit, then calls FUN_02098988 with the low 8 bits of R4. The result goes
            // into R7, and a zero result ends this step.
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            ctx.R0 = (uint)(ctx.R4) << 24;
            var t165 = (uint)(ctx.R0) >> 24;
            ctx.N = (int)(t165) < 0;
            ctx.Z = (t165) == 0;
            ctx.C = (ctx.R0 & 8388608) != 0;
            ctx.R0 = t165;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
            ctx.R14 = 0x020C7D09u;
            Recomp.PushActiveCall(0x020C7D08u);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7D08u)) return;
        L_020C7D08_0044:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D00u, 2, true);
            var t166 = ctx.R0;
            ctx.Z = (t166) == 0;
            ctx.R7 = t166;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DA2u, true);
                goto L_020C7DA2_0056;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D00u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 104);
            ctx.R0 = Memory.Read8(ctx.R1 + 14);
            var t167 = ctx.R0;
            var t168 = 4u;
            var t169 = (t167) - (t168);
            ctx.Z = (t169) == 0;
            ctx.C = (t167) >= (t168);
            ctx.V = ((int)((t167) ^ (t168)) & (int)((t167) ^ (t169))) < 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7D18u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D00u, 2, true);
                var t170 = 2u;
                ctx.N = (int)(t170) < 0;
                ctx.Z = (t170) == 0;
                ctx.R0 = t170;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7D1Au, true);
                goto L_020C7D1A_0046;
            }
        L_020C7D18_0045:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D00u, 1, true);
            var t171 = 0u;
            ctx.N = (int)(t171) < 0;
            ctx.Z = (t171) == 0;
            ctx.R0 = t171;
        L_020C7D1A_0046:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092380u, true);
            ctx.R14 = 0x020C7D1Fu;
            Recomp.PushActiveCall(0x020C7D1Eu);
            // Same selector as in the loop: 2 when byte +14 is 4, otherwise 0.
            Funcs.FUN_02092380(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7D1Eu)) return;
        L_020C7D1E_0047:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D00u, 1, true) + CPUTiming.FetchCycles(0x020C7D20u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            ctx.R1 = Memory.Read8(ctx.R0 + 14);
            var t172 = ctx.R1;
            var t173 = 4u;
            var t174 = (t172) - (t173);
            ctx.N = (int)(t174) < 0;
            ctx.Z = (t174) == 0;
            ctx.C = (t172) >= (t173);
            ctx.V = ((int)((t172) ^ (t173)) & (int)((t172) ^ (t174))) < 0;
            // Records whose byte +14 is not 4 only get FUN_020A2284 before the final comparison.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7D9Eu, true);
                goto L_020C7D9E_0055;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D20u, 8, true);
            ctx.R1 = ctx.R5;
            ctx.R6 = 1;
            ctx.R1 = ctx.R1 + 128;
            // R6 holds 1. It sets +128 here and is reused below as the byte written to +8.
            Memory.Write32(ctx.R1, ctx.R6);
            ctx.R1 = 22;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            var t175 = ctx.R1;
            var t176 = 5u;
            var t177 = (t175) - (t176);
            ctx.N = (int)(t177) < 0;
            ctx.Z = (t177) == 0;
            ctx.C = (t175) >= (t176);
            ctx.V = ((int)((t175) ^ (t176)) & (int)((t175) ^ (t177))) < 0;
            // A signed halfword at +22 of 5 or more ends this step.
            if ((ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DA2u, true);
                goto L_020C7DA2_0056;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936B4u, true);
            ctx.R14 = 0x020C7D3Bu;
            Recomp.PushActiveCall(0x020C7D3Au);
            Funcs.FUN_020936B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7D3Au)) return;
        L_020C7D3A_0048:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D20u, 3, true) + CPUTiming.FetchCycles(0x020C7D40u, 10, true);
            // The new record from FUN_020936B4 gets byte +6 copied from its own +7. Byte +7 then
            // receives the low byte of the halfword at +18, byte +8 receives 1, and the halfword
            // at +2 is cleared.
            ctx.R4 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R4 + 7);
            Memory.Write8(ctx.R4 + 6, (byte)ctx.R0);
            ctx.R0 = 18;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            Memory.Write8(ctx.R4 + 7, (byte)ctx.R0);
            Memory.Write8(ctx.R4 + 8, (byte)ctx.R6);
            ctx.R0 = 0;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            // A halfword at +4 equal to 338 is replaced by 27; any other value is left as it is.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7DE0u);
            ctx.R0 = 338;
            var t178 = ctx.R1;
            var t179 = ctx.R0;
            var t180 = (t178) - (t179);
            ctx.Z = (t180) == 0;
            ctx.C = (t178) >= (t179);
            ctx.V = ((int)((t178) ^ (t179)) & (int)((t178) ^ (t180))) < 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7D58u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D40u, 2, true);
                ctx.R0 = 27;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
            }
        L_020C7D58_0049:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D40u, 4, true) + CPUTiming.FetchCycles(0x020C7D60u, 5, true);
            ctx.R0 = 0;
            // FUN_020CCAA0 is called with R0 = 228, R1 = 0, R2 = 0, R3 = 16, and 0 at [SP]. R6 is
            // set to 16 so that the next step can derive its argument from it.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 228;
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.R6 = 16;
            var t181 = 16u;
            ctx.N = (int)(t181) < 0;
            ctx.Z = (t181) == 0;
            ctx.R3 = t181;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = 0x020C7D6Bu;
            Recomp.PushActiveCall(0x020C7D6Au);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7D6Au)) return;
        L_020C7D6A_0050:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D60u, 4, true);
            // R6 becomes 16 − 204 = −188, the same argument that the loop passes to FUN_02026998.
            ctx.R6 = ctx.R6 - 204;
            var t182 = ctx.R6;
            var t183 = 0u;
            var t184 = (t182) + (t183);
            ctx.N = (int)(t184) < 0;
            ctx.Z = (t184) == 0;
            ctx.C = (t184) < (t182);
            ctx.V = ((int)((t182) ^ (t184)) & (int)((t183) ^ (t184))) < 0;
            ctx.R0 = t184;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x020C7D73u;
            Recomp.PushActiveCall(0x020C7D72u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7D72u)) return;
        L_020C7D72_0051:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D60u, 3, true);
            var t185 = ctx.R0;
            var t186 = 0u;
            var t187 = (t185) + (t186);
            ctx.N = (int)(t187) < 0;
            ctx.Z = (t187) == 0;
            ctx.C = (t187) < (t185);
            ctx.V = ((int)((t185) ^ (t187)) & (int)((t186) ^ (t187))) < 0;
            ctx.R6 = t187;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x020C7D79u;
            Recomp.PushActiveCall(0x020C7D78u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7D78u)) return;
        L_020C7D78_0052:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D60u, 4, true) + CPUTiming.FetchCycles(0x020C7D80u, 2, true);
            ctx.R1 = 188;
            // As in the loop, the FUN_02026E04 result receives 188 and 1 before the FUN_02026998
            // result in R6 is tested for zero.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            var t188 = ctx.R6;
            ctx.Z = (t188) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DA2u, true);
                goto L_020C7DA2_0056;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D80u, 4, true);
            var t189 = ctx.R7;
            var t190 = 0u;
            var t191 = (t189) + (t190);
            ctx.N = (int)(t191) < 0;
            ctx.Z = (t191) == 0;
            ctx.C = (t191) < (t189);
            ctx.V = ((int)((t189) ^ (t191)) & (int)((t190) ^ (t191))) < 0;
            ctx.R0 = t191;
            // Calls entry +12 of the function table of the object that FUN_02098988 returned, kept
            // in R7.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            var t192 = ctx.R1;
            ctx.R14 = 0x020C7D8Du;
            Scheduler.Cycles += CPUTiming.JumpCycles(t192, (t192 & 1) != 0);
            ctx.R14 = 0x020C7D8Du;
            Recomp.LookupFunc(t192)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7D8Cu)) return;
        L_020C7D8C_0053:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D80u, 8, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            // FUN_020C7764 gets the FUN_02026998 result, the new record from R4, the table call's
            // result, 0 in R3, and 0 at [SP].
            ctx.R0 = ctx.R6;
            var t193 = ctx.R4;
            var t194 = 0u;
            var t195 = (t193) + (t194);
            ctx.C = (t195) < (t193);
            ctx.V = ((int)((t193) ^ (t195)) & (int)((t194) ^ (t195))) < 0;
            ctx.R1 = t195;
            var t196 = 0u;
            ctx.N = (int)(t196) < 0;
            ctx.Z = (t196) == 0;
            ctx.R3 = t196;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7764u, true);
            ctx.R14 = 0x020C7D9Du;
            Recomp.PushActiveCall(0x020C7D9Cu);
            Funcs.FUN_020C7764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7D9Cu)) return;
        L_020C7D9C_0054:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DA2u, true);
            goto L_020C7DA2_0056;
        L_020C7D9E_0055:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7D80u, 1, true) + CPUTiming.FetchCycles(0x020C7DA0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2284u, true);
            ctx.R14 = 0x020C7DA3u;
            Recomp.PushActiveCall(0x020C7DA2u);
            Funcs.FUN_020A2284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7DA2u)) return;
        L_020C7DA2_0056:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7DA0u, 8, true);
            // Final comparison, reached from every path after the +132 and +184 gates. When +176
            // is below +172 (signed), the routine returns 1; otherwise it goes on to the threshold
            // update.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 176;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172;
            ctx.R0 = Loads.Word(ctx.R0);
            var t197 = ctx.R1;
            var t198 = ctx.R0;
            var t199 = (t197) - (t198);
            ctx.N = (int)(t199) < 0;
            ctx.C = (t197) >= (t198);
            ctx.V = ((int)((t197) ^ (t198)) & (int)((t197) ^ (t199))) < 0;
            if ((ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DB4u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7DA0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7AB2u, true);
                goto L_020C7AB2_0003;
            }
        L_020C7DB4_0057:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7DA0u, 3, true);
            var t200 = ctx.R5;
            var t201 = 0u;
            var t202 = (t200) + (t201);
            ctx.N = (int)(t202) < 0;
            ctx.Z = (t202) == 0;
            ctx.C = (t202) < (t200);
            ctx.V = ((int)((t200) ^ (t202)) & (int)((t201) ^ (t202))) < 0;
            ctx.R0 = t202;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4DDCu, true);
            ctx.R14 = 0x020C7DBBu;
            Recomp.PushActiveCall(0x020C7DBAu);
            // FUN_020C4DDC takes the object and returns a pointer, kept in R4, whose word at +4 is
            // updated below.
            Funcs.FUN_020C4DDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7DBAu)) return;
        L_020C7DBA_0058:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7DA0u, 3, true) + CPUTiming.FetchCycles(0x020C7DC0u, 5, true);
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = 1;
            ctx.R2 = ctx.R0;
            // R2 is the word at R4+4 minus 8, replaced by 3686 when that difference is 4096 or
            // more. Example: 1000 gives 992; 5000 gives 4992, which becomes 3686.
            ctx.R2 = ctx.R2 - 8;
            ctx.R1 = ctx.R1 << 12;
            var t203 = ctx.R2;
            var t204 = ctx.R1;
            var t205 = (t203) - (t204);
            ctx.N = (int)(t205) < 0;
            ctx.V = ((int)((t203) ^ (t204)) & (int)((t203) ^ (t205))) < 0;
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DE8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7DC0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7DE4u);
                ctx.R2 = 3686;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7DE8u, true);
            }
        L_020C7DE8_0059:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7DE0u, 4, true);
            // Both operands are sign-extended into R1:R0 and R3:R2 for FUN_020185C8. The returned
            // 64-bit value is then rounded and divided by 4096 exactly as after the earlier call.
            ctx.R1 = (uint)((int)(ctx.R0) >> 31);
            var t206 = (uint)((int)(ctx.R2) >> 31);
            ctx.N = (int)(t206) < 0;
            ctx.Z = (t206) == 0;
            ctx.C = (ctx.R2 & 1073741824) != 0;
            ctx.R3 = t206;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            ctx.R14 = 0x020C7DF1u;
            Recomp.PushActiveCall(0x020C7DF0u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7DF0u)) return;
        L_020C7DF0_0060:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7DE0u, 8, true) + CPUTiming.FetchCycles(0x020C7E00u, 4, true);
            // R2 becomes 2048 (2 shl 10), the rounding half. R6 becomes 0, the high word added
            // with carry; it is also stored into +104 and returned if the path reaches 0x020C7E0A.
            ctx.R2 = 2;
            ctx.R6 = 0;
            ctx.R2 = ctx.R2 << 10;
            var t207 = ctx.R0;
            var t208 = ctx.R2;
            var t209 = (t207) + (t208);
            ctx.C = (t209) < (t207);
            ctx.R2 = t209;
            ctx.R1 = ctx.R1 + ctx.R6 + (uint)(ctx.C ? 1 : 0);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7E20u);
            // The rounded value is written to R4+4 and compared with 410. A value of 410 or more
            // returns 1 through 0x020C7AB2.
            ctx.R0 = 410;
            Memory.Write32(ctx.R4 + 4, ctx.R1);
            var t210 = ctx.R1;
            var t211 = ctx.R0;
            var t212 = (t210) - (t211);
            ctx.N = (int)(t212) < 0;
            ctx.Z = (t212) == 0;
            ctx.C = (t210) >= (t211);
            ctx.V = ((int)((t210) ^ (t211)) & (int)((t210) ^ (t212))) < 0;
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7E0Au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7E00u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7AB2u, true);
                goto L_020C7AB2_0003;
            }
        L_020C7E0A_0061:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7E00u, 3, true);
            // Below 410, the record at +104 is passed to FUN_020936EC. The field is then cleared,
            // the byte at +100 is set to 1, and 0 is returned.
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ECu, true);
            ctx.R14 = 0x020C7E11u;
            Recomp.PushActiveCall(0x020C7E10u);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7E10u)) return;
        L_020C7E10_0062:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7E00u, 5, true);
            Memory.Write32(ctx.R5 + 104, ctx.R6);
            ctx.R0 = 1;
            ctx.R5 = ctx.R5 + 100;
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            var t213 = ctx.R6;
            var t214 = 0u;
            var t215 = (t213) + (t214);
            ctx.N = (int)(t215) < 0;
            ctx.Z = (t215) == 0;
            ctx.C = (t215) < (t213);
            ctx.V = ((int)((t213) ^ (t215)) & (int)((t214) ^ (t215))) < 0;
            ctx.R0 = t215;
        L_020C7E1A_0063:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7E00u, 2, true);
            // Discards the 44-byte frame, then pops R4–R7 and the saved return address. The
            // registers are restored in the order the prologue stored them.
            ctx.R13 = ctx.R13 + 44;
            var t216 = ctx.R13;
            var t217 = (t216);
            ctx.R4 = Memory.Read32((t217));
            ctx.R5 = Memory.Read32((t217) + (4u));
            ctx.R6 = Memory.Read32((t217) + (8u));
            ctx.R7 = Memory.Read32((t217) + (12u));
            var t218 = Memory.Read32((t217) + (16u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((t217), 5, false);
            ctx.R13 = (t216) + (20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(t218, ((uint)(t218) & 1) != 0);
            // The usual case: the popped address matches the caller's R14, so only the Thumb bit
            // needs setting at L_Exit.
            if ((t218 & ~1u) == R14) goto L_Exit;
            // A return address that lands on a label inside this routine continues there directly.
            // This covers the case where the saved word on the guest stack was changed while the
            // routine ran.
            switch (t218 & ~1u)
            {
            case 34372254u:
                goto L_020C7A9E_0002;
            case 34372274u:
                goto L_020C7AB2_0003;
            case 34372278u:
                goto L_020C7AB6_0004;
            case 34372298u:
                goto L_020C7ACA_0006;
            case 34372300u:
                goto L_020C7ACC_0007;
            case 34372336u:
                goto L_020C7AF0_0008;
            case 34372366u:
                goto L_020C7B0E_0010;
            case 34372450u:
                goto L_020C7B62_0016;
            case 34372474u:
                goto L_020C7B7A_0018;
            case 34372490u:
                goto L_020C7B8A_0019;
            case 34372546u:
                goto L_020C7BC2_0023;
            case 34372570u:
                goto L_020C7BDA_0025;
            case 34372590u:
                goto L_020C7BEE_0026;
            case 34372600u:
                goto L_020C7BF8_0027;
            case 34372642u:
                goto L_020C7C22_0029;
            case 34372644u:
                goto L_020C7C24_0030;
            case 34372716u:
                goto L_020C7C6C_0035;
            case 34372732u:
                goto L_020C7C7C_0036;
            case 34372754u:
                goto L_020C7C92_0037;
            case 34372792u:
                goto L_020C7CB8_0038;
            case 34372798u:
                goto L_020C7CBE_0039;
            case 34372800u:
                goto L_020C7CC0_0040;
            case 34372808u:
                goto L_020C7CC8_0041;
            case 34372836u:
                goto L_020C7CE4_0042;
            case 34372846u:
                goto L_020C7CEE_0043;
            case 34372888u:
                goto L_020C7D18_0045;
            case 34372890u:
                goto L_020C7D1A_0046;
            case 34372952u:
                goto L_020C7D58_0049;
            case 34373004u:
                goto L_020C7D8C_0053;
            case 34373022u:
                goto L_020C7D9E_0055;
            case 34373026u:
                goto L_020C7DA2_0056;
            case 34373044u:
                goto L_020C7DB4_0057;
            case 34373096u:
                goto L_020C7DE8_0059;
            case 34373130u:
                goto L_020C7E0A_0061;
            case 34373146u:
                goto L_020C7E1A_0063;
            }
            // 34372222 is 0x020C7A7E. Any target in the 0x3A6 bytes from there that matched no
            // case above is not the start of an emulated block, so it is reported as a jump error.
            if (((t218 & ~(uint)1) - (uint)34372222) < 0x3A6) throw Recomp.JumpError("FUN_020C7A7C", 0x020C7E1Cu, t218);
            // Any other target leaves the routine: IndirectJump runs the code there. TailJump then
            // receives the R14 value from before that jump and the entry return address, after
            // which L_Exit sets the Thumb bit.
            var savedR14 = ctx.R14;
            Recomp.IndirectJump(ctx, t218);
            Recomp.TailJump(ctx, savedR14, R14);
        // Bit 5 of CPSR is the ARM Thumb-state bit. It is set from bit 0 of the return address, and
        // all other bits are kept.
        L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (t218 & 1u) << 5, 255);
        }
    }
}
