/*
 * Runs a fixed sequence of hardware-register writes and calls on the emulated ARM9 state held in
 * ctx, using the emulated stack for saved registers and outgoing arguments. On entry it saves
 * R3–R7 and the link value, then reserves 16 more bytes: [sp] to [sp+8] carry stack arguments and
 * [sp+12] holds a pointer across one call. It then makes 23 calls in order, skipping one of them
 * when the incoming R0 is zero. Two values returned by FUN_02059198 are kept at offsets 72 and 80
 * from a fixed base and reloaded before each later call that needs them. Each call site has a
 * label after it, so a pending resume or an unwind can re-enter past that call, and every step
 * adds its cost to Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its one argument in R0. On the normal path R3–R7 and R13 come back restored from
        /// the stack, while R0–R2 are left with whatever the last register write put there.
        /// </summary>
        public static void FUN_02058F78(RecompContext ctx)
        {
            Recomp.NoteEntry(33918840); // 0x02058F78
            // Bit 0 is cleared so the final check compares addresses alone, whatever
            // instruction-set bit the caller's link value carries.
            var _return_addr = ctx.R14 & 0xFFFFFFFEu;
            // Each TakePendingResume argument is one call-site address, and a match jumps to the
            // label just after that call. Resumed entries skip the prologue and the entry event
            // check, so they rely on ctx and the emulated stack already holding the frame built by
            // an earlier pass.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33918850)) goto L0;
                if (Recomp.TakePendingResume(33918858)) goto L1;
                if (Recomp.TakePendingResume(33918920)) goto L2;
                if (Recomp.TakePendingResume(33918934)) goto L3;
                if (Recomp.TakePendingResume(33918950)) goto L4;
                if (Recomp.TakePendingResume(33918958)) goto L5;
                if (Recomp.TakePendingResume(33918972)) goto L6;
                if (Recomp.TakePendingResume(33918990)) goto L7;
                if (Recomp.TakePendingResume(33919002)) goto L8;
                if (Recomp.TakePendingResume(33919024)) goto L9;
                if (Recomp.TakePendingResume(33919050)) goto L10;
                if (Recomp.TakePendingResume(33919064)) goto L11;
                if (Recomp.TakePendingResume(33919070)) goto L12;
                if (Recomp.TakePendingResume(33919084)) goto L13;
                if (Recomp.TakePendingResume(33919100)) goto L14;
                if (Recomp.TakePendingResume(33919114)) goto L15;
                if (Recomp.TakePendingResume(33919136)) goto L16;
                if (Recomp.TakePendingResume(33919158)) goto L17;
                if (Recomp.TakePendingResume(33919178)) goto L18;
                if (Recomp.TakePendingResume(33919198)) goto L19;
                if (Recomp.TakePendingResume(33919218)) goto L20;
                if (Recomp.TakePendingResume(33919238)) goto L21;
                if (Recomp.TakePendingResume(33919250)) goto L22;
            }
            // Charges the prologue's fetch cost: four units from the block at 33918816 plus one
            // from the next block.
            Scheduler.Cycles += CPUTiming.FetchCycles(33918816, 4, true) + CPUTiming.FetchCycles(33918848, 1, true);
            Recomp.NoteBlock(ctx, 33918840);
            // This is the routine's one event check; its 23 calls run without another check here.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33918840);
            var r13_0 = ctx.R13;
            // Six registers of 4 bytes give 24 bytes, with R3 at the lowest address and the link
            // value at +20, the order the epilogue reads them back in.
            var r13_1 = r13_0 - 24;
            Memory.Write32(r13_1, ctx.R3);
            Memory.Write32(r13_1 + 4, ctx.R4);
            Memory.Write32(r13_1 + 8, ctx.R5);
            Memory.Write32(r13_1 + 12, ctx.R6);
            Memory.Write32(r13_1 + 16, ctx.R7);
            Memory.Write32(r13_1 + 20, ctx.R14);
            // Takes back the discount for a multi-word sequential store, so six writes cost less
            // than six separate stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, true);
            ctx.R13 = r13_0 - 24;
            // The extra 16 bytes are the outgoing-argument slots [sp], [sp+4] and [sp+8] plus the
            // spill slot [sp+12]; the epilogue releases them before popping.
            ctx.R13 = ctx.R13 - 16;
            var r0_0 = ctx.R0;
            var r1_0 = 0u;
            // Adding 0 copies the argument into R5 and sets flags. N and Z follow the value, while
            // C and V always end false. R5 must keep the argument until the zero test after L2.
            var r2 = r0_0 + r1_0;
            ctx.N = (int)r2 < 0;
            ctx.Z = r2 == 0;
            ctx.C = r2 < r0_0;
            ctx.V = (int)((r0_0 ^ r2) & (r1_0 ^ r2)) < 0;
            ctx.R5 = r2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33918012, true);
            // The link value is the call-site address plus 1. The epilogue moves this same low bit
            // into CPSR bit 5.
            ctx.R14 = 33918851;
            // The call site stays registered while the callee runs. If the callee starts an unwind
            // and TryResumeAt does not accept this address, the routine returns at once and leaves
            // the rest undone; otherwise it carries on at L0.
            Recomp.PushActiveCall(33918850);
            FUN_02058C3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918850)) return;
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918848, 4, true);
            ctx.R0 = 0;
            var r0_1 = 0u;
            ctx.N = (int)r0_1 < 0;
            ctx.Z = r0_1 == 0;
            // R6 is set to 0 here and stays 0 until L6 sets it to 1.
            ctx.R6 = r0_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33560636, true);
            ctx.R14 = 33918859;
            Recomp.PushActiveCall(33918858);
            FUN_0200183C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918858)) return;
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918848, 11, true) + CPUTiming.FetchCycles(33918880, 16, true) + CPUTiming.FetchCycles(33918912, 4, true);
            // Charges for reading the literal word that supplies the register address below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919272);
            ctx.R0 = 67112968;
            ctx.R2 = 3;
            ctx.R3 = Loads.Halfword(ctx.R0);
            ctx.R1 = 3;
            ctx.R7 = 98;
            // R2 = 3 is the mask. Each of the four consecutive halfwords at R0, R0+2, R0+4 and
            // R0+6 has its low two bits cleared and then gets 3, 2, 1 and 0 in turn. For example,
            // a first halfword of 260 becomes 263, and the fourth ends with those bits 0.
            ctx.R3 &= ~ctx.R2;
            ctx.R1 |= ctx.R3;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R3 = Loads.Halfword(ctx.R0 + 2);
            ctx.R1 = 2;
            // R7 = 98 << 20 = 102760448, which later becomes R2 for FUN_0205915C and R1 for
            // FUN_01FF9814.
            ctx.R7 <<= 20;
            ctx.R3 &= ~ctx.R2;
            ctx.R1 |= ctx.R3;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            ctx.R3 = 1;
            // R4 = 1 << 17 = 131072, used as R3 for FUN_0205915C and as R2 for the optional call.
            ctx.R4 = ctx.R3 << 17;
            ctx.R1 &= ~ctx.R2;
            ctx.R1 |= ctx.R3;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R0 + 6);
            ctx.R1 &= ~ctx.R2;
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            ctx.R0 = ctx.R3 << 13;
            // Stores 1 << 13 = 8192 at [sp], the slot where the ARM calling convention passes a
            // fifth argument.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919276);
            ctx.R0 = 35216388;
            ctx.R1 = 1;
            ctx.R2 = ctx.R7;
            var r0_3 = ctx.R4;
            var r1_3 = 0u;
            // Adding 0 copies R4 into R3 and sets flags, the same pattern as at entry.
            var r3 = r0_3 + r1_3;
            ctx.N = (int)r3 < 0;
            ctx.Z = r3 == 0;
            ctx.C = r3 < r0_3;
            ctx.V = (int)((r0_3 ^ r3) & (r1_3 ^ r3)) < 0;
            ctx.R3 = r3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33919324, true);
            ctx.R14 = 33918921;
            Recomp.PushActiveCall(33918920);
            FUN_0205915C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918920)) return;
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918912, 2, true);
            var r5_0 = ctx.R5;
            var r1_6 = 0u;
            // Compares the saved entry argument with zero. When it is zero, the call to
            // FUN_01FF9814 is skipped and only the branch cost is charged.
            var r12_1 = r5_0 - r1_6;
            ctx.Z = r12_1 == 0;
            ctx.V = (int)((r5_0 ^ r1_6) & (r5_0 ^ r12_1)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33918934, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33918912, 5, true);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R7;
                var r4_0 = ctx.R4;
                var r12_2 = 0u;
                var lr = r4_0 + r12_2;
                ctx.N = (int)lr < 0;
                ctx.Z = lr == 0;
                ctx.C = lr < r4_0;
                ctx.V = (int)((r4_0 ^ lr) & (r12_2 ^ lr)) < 0;
                ctx.R2 = lr;
                // This path charges a fixed 2 cycles instead of calling JumpCycles.
                Scheduler.Cycles += 2;
                ctx.R14 = 33918935;
                Recomp.PushActiveCall(33918934);
                FUN_01FF9814(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918934)) return;
            }
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918912, 5, true) + CPUTiming.FetchCycles(33918944, 3, true);
            ctx.R1 = 3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919276);
            ctx.R0 = 35216388;
            var r1_8 = ctx.R1 << 8;
            // A left shift by 8 carries out bit 24. With R1 = 3 that bit is clear, so C ends false
            // and R1 becomes 768.
            ctx.C = (ctx.R1 & 16777216) != 0;
            ctx.R1 = r1_8;
            ctx.R2 = 0;
            ctx.R3 = 0;
            var lr_1 = 0u;
            ctx.N = (int)lr_1 < 0;
            ctx.Z = lr_1 == 0;
            // R5 now becomes 0 and stays 0 for the rest of the routine. It serves as the zero
            // stack argument at [sp] and [sp+8] and as R2 for the last call.
            ctx.R5 = lr_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33919384, true);
            ctx.R14 = 33918951;
            Recomp.PushActiveCall(33918950);
            FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918950)) return;
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918944, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919280);
            ctx.R4 = 35215784;
            // Keeps the value returned by FUN_02059198 at R4+72, because R0 is overwritten by the
            // calls that follow and the value is reloaded several times.
            Memory.Write32(ctx.R4 + 72, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33914416, true);
            ctx.R14 = 33918959;
            Recomp.PushActiveCall(33918958);
            FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918958)) return;
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918944, 7, true);
            // Puts 0 at [sp] as the stack argument for FUN_02057E44; R0 is reloaded from R4+72
            // because the previous call may have changed it.
            Memory.Write32(ctx.R13, ctx.R5);
            ctx.R0 = Loads.Word(ctx.R4 + 72);
            ctx.R1 = 0;
            ctx.R2 = 0;
            var lr_3 = 0u;
            ctx.N = (int)lr_3 < 0;
            ctx.Z = lr_3 == 0;
            ctx.R3 = lr_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33914436, true);
            ctx.R14 = 33918973;
            Recomp.PushActiveCall(33918972);
            FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918972)) return;
L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918944, 2, true) + CPUTiming.FetchCycles(33918976, 7, true);
            // R7 keeps the stored value past the next call so the halfword at offset 20 can be
            // read from it at L7.
            ctx.R7 = Loads.Word(ctx.R4 + 72);
            ctx.R1 = 1;
            Memory.Write32(ctx.R13, ctx.R5);
            var r7_1 = ctx.R7;
            var r1_14 = 0u;
            var r7_2 = r7_1 + r1_14;
            // Adding 0 copies R7 into R0, so C and V end false.
            ctx.C = r7_2 < r7_1;
            ctx.V = (int)((r7_1 ^ r7_2) & (r1_14 ^ r7_2)) < 0;
            ctx.R0 = r7_2;
            ctx.R2 = 1;
            ctx.R3 = 0;
            var lr_4 = 1u;
            ctx.N = (int)lr_4 < 0;
            ctx.Z = lr_4 == 0;
            // R6 becomes 1 and stays 1. It is written to [sp] at L8 and L15, and to both [sp] and
            // [sp+4] at L17 to L20.
            ctx.R6 = lr_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33914436, true);
            ctx.R14 = 33918991;
            Recomp.PushActiveCall(33918990);
            FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918990)) return;
L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918976, 6, true);
            ctx.R3 = 3;
            // Reads the halfword at offset 20 from the pointer kept in R7; R3 = 3 << 8 = 768 goes
            // with it as an argument.
            ctx.R1 = Loads.Halfword(ctx.R7 + 20);
            ctx.R2 = 0;
            var r3_1 = ctx.R3 << 8;
            ctx.N = (int)r3_1 < 0;
            ctx.Z = r3_1 == 0;
            ctx.C = (ctx.R3 & 16777216) != 0;
            ctx.R3 = r3_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33914840, true);
            ctx.R14 = 33919003;
            Recomp.PushActiveCall(33919002);
            FUN_02057FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919002)) return;
L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918976, 3, true) + CPUTiming.FetchCycles(33919008, 8, true);
            // Stack arguments for FUN_020251A4: [sp] = 1, [sp+4] = 2 and [sp+8] = 0, with R2 = 32
            // and R3 = 24 in registers.
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = 2;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 72);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919284);
            ctx.R0 = 35216108;
            // R1 becomes the word at offset 8 of the pointer stored at R4+72.
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 32;
            var r3_4 = 24u;
            ctx.N = (int)r3_4 < 0;
            ctx.Z = r3_4 == 0;
            ctx.R3 = r3_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33919025;
            Recomp.PushActiveCall(33919024);
            FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919024)) return;
L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919008, 8, true) + CPUTiming.FetchCycles(33919040, 5, true);
            ctx.R7 = 24;
            var r7_3 = ctx.R7;
            var r0_14 = 25u;
            // 24 minus 25 wraps to 4294967295, with every bit set. C ends false because 24 < 25.
            // R7 keeps this value for [sp] here and again at L16.
            var r1_19 = r7_3 - r0_14;
            ctx.C = r7_3 >= r0_14;
            ctx.V = (int)((r7_3 ^ r0_14) & (r7_3 ^ r1_19)) < 0;
            ctx.R7 = r1_19;
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = 3;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 72);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919288);
            ctx.R0 = 35216044;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 32;
            var r3_5 = 24u;
            ctx.N = (int)r3_5 < 0;
            ctx.Z = r3_5 == 0;
            ctx.R3 = r3_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33919051;
            Recomp.PushActiveCall(33919050);
            FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919050)) return;
L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919040, 7, true);
            ctx.R1 = 3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919276);
            ctx.R0 = 35216388;
            var r1_24 = ctx.R1 << 8;
            ctx.C = (ctx.R1 & 16777216) != 0;
            ctx.R1 = r1_24;
            ctx.R2 = 0;
            var r3_7 = 0u;
            ctx.N = (int)r3_7 < 0;
            ctx.Z = r3_7 == 0;
            ctx.R3 = r3_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33919384, true);
            ctx.R14 = 33919065;
            Recomp.PushActiveCall(33919064);
            FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919064)) return;
L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919040, 3, true);
            // The second FUN_02059198 result goes to R4+80, 8 bytes above the first, and every
            // call from L12 to L20 reads from it.
            Memory.Write32(ctx.R4 + 80, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33914416, true);
            ctx.R14 = 33919071;
            Recomp.PushActiveCall(33919070);
            FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919070)) return;
L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919040, 1, true) + CPUTiming.FetchCycles(33919072, 6, true);
            Memory.Write32(ctx.R13, ctx.R5);
            ctx.R0 = Loads.Word(ctx.R4 + 80);
            ctx.R1 = 2;
            ctx.R2 = 2;
            var r3_8 = 0u;
            ctx.N = (int)r3_8 < 0;
            ctx.Z = r3_8 == 0;
            ctx.R3 = r3_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33914436, true);
            ctx.R14 = 33919085;
            Recomp.PushActiveCall(33919084);
            FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919084)) return;
L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919072, 8, true);
            ctx.R0 = Loads.Word(ctx.R4 + 80);
            ctx.R1 = 3;
            // Spills the pointer to [sp+12] because R0 is lost across FUN_02057E44; L14 reloads it
            // to read its halfword at offset 20.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R2 = 3;
            var r3_9 = 0u;
            ctx.N = (int)r3_9 < 0;
            ctx.Z = r3_9 == 0;
            ctx.R3 = r3_9;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33914436, true);
            ctx.R14 = 33919101;
            Recomp.PushActiveCall(33919100);
            FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919100)) return;
L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919072, 2, true) + CPUTiming.FetchCycles(33919104, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = 3;
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            ctx.R2 = 0;
            var r3_11 = ctx.R3 << 8;
            ctx.N = (int)r3_11 < 0;
            ctx.Z = r3_11 == 0;
            ctx.C = (ctx.R3 & 16777216) != 0;
            ctx.R3 = r3_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33914840, true);
            ctx.R14 = 33919115;
            Recomp.PushActiveCall(33919114);
            FUN_02057FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919114)) return;
L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919104, 11, true);
            // From here, six calls to FUN_020251A4 take R1 from offset 8 of the R4+80 pointer,
            // with R2 = 32, R3 = 24 and [sp+8] = 0. They differ in the R0 address and in the [sp]
            // and [sp+4] values: (1,2), (4294967295,3), then (1,1) four times.
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = 2;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919292);
            ctx.R0 = 35216140;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 32;
            var r3_13 = 24u;
            ctx.N = (int)r3_13 < 0;
            ctx.Z = r3_13 == 0;
            ctx.R3 = r3_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33919137;
            Recomp.PushActiveCall(33919136);
            FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919136)) return;
L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919136, 11, true);
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = 3;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919296);
            ctx.R0 = 35216076;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 32;
            var r3_16 = 24u;
            ctx.N = (int)r3_16 < 0;
            ctx.Z = r3_16 == 0;
            ctx.R3 = r3_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33919159;
            Recomp.PushActiveCall(33919158);
            FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919158)) return;
L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919136, 5, true) + CPUTiming.FetchCycles(33919168, 5, true);
            // [sp] and [sp+4] both take R6, which is 1.
            Memory.Write32(ctx.R13, ctx.R6);
            Memory.Write32(ctx.R13 + 4, ctx.R6);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919300);
            ctx.R0 = 35216260;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 32;
            var r3_19 = 24u;
            ctx.N = (int)r3_19 < 0;
            ctx.Z = r3_19 == 0;
            ctx.R3 = r3_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33919179;
            Recomp.PushActiveCall(33919178);
            FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919178)) return;
L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919168, 10, true);
            Memory.Write32(ctx.R13, ctx.R6);
            Memory.Write32(ctx.R13 + 4, ctx.R6);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919304);
            ctx.R0 = 35216292;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 32;
            var r3_22 = 24u;
            ctx.N = (int)r3_22 < 0;
            ctx.Z = r3_22 == 0;
            ctx.R3 = r3_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33919199;
            Recomp.PushActiveCall(33919198);
            FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919198)) return;
L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919168, 1, true) + CPUTiming.FetchCycles(33919200, 9, true);
            Memory.Write32(ctx.R13, ctx.R6);
            Memory.Write32(ctx.R13 + 4, ctx.R6);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919308);
            ctx.R0 = 35216324;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 32;
            var r3_25 = 24u;
            ctx.N = (int)r3_25 < 0;
            ctx.Z = r3_25 == 0;
            ctx.R3 = r3_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33919219;
            Recomp.PushActiveCall(33919218);
            FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919218)) return;
L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919200, 7, true) + CPUTiming.FetchCycles(33919232, 3, true);
            Memory.Write32(ctx.R13, ctx.R6);
            Memory.Write32(ctx.R13 + 4, ctx.R6);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919312);
            ctx.R0 = 35216356;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 32;
            var r3_28 = 24u;
            ctx.N = (int)r3_28 < 0;
            ctx.Z = r3_28 == 0;
            ctx.R3 = r3_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33919239;
            Recomp.PushActiveCall(33919238);
            FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919238)) return;
L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33919232, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919316);
            // R4 takes a new fixed address, and the call gets R0 = that address, R1 = 15 and R2 =
            // 0 copied from R5.
            ctx.R4 = 67113040;
            ctx.R1 = 15;
            ctx.R0 = ctx.R4;
            var r5_4 = ctx.R5;
            var r12_36 = 0u;
            var lr_16 = r5_4 + r12_36;
            ctx.N = (int)lr_16 < 0;
            ctx.Z = lr_16 == 0;
            ctx.C = lr_16 < r5_4;
            ctx.V = (int)((r5_4 ^ lr_16) & (r12_36 ^ lr_16)) < 0;
            ctx.R2 = lr_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33560720, true);
            ctx.R14 = 33919251;
            Recomp.PushActiveCall(33919250);
            FUN_02001890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33919250)) return;
L22:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33919232, 7, true) + CPUTiming.FetchCycles(33919264, 3, true);
            var r4_3 = ctx.R4;
            var r1_32 = 80u;
            // 67113040 minus 80 is 67112960, so the word 80 bytes lower is reached without another
            // literal load.
            var r4_4 = r4_3 - r1_32;
            ctx.V = (int)((r4_3 ^ r1_32) & (r4_3 ^ r4_4)) < 0;
            ctx.R4 = r4_4;
            ctx.R1 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33919320);
            ctx.R0 = 4294959359;
            // The mask 4294959359 clears bits 8 through 12, and 27 << 8 = 6912 then sets bits 8,
            // 9, 11 and 12. A stored word of 0 becomes 6912, and a word of 7936 with all five bits
            // set also becomes 6912.
            ctx.R1 &= ctx.R0;
            ctx.R0 = 27;
            var r0_9 = ctx.R0 << 8;
            ctx.C = (ctx.R0 & 16777216) != 0;
            ctx.R0 = r0_9;
            var r0_10 = ctx.R0 | ctx.R1;
            ctx.N = (int)r0_10 < 0;
            ctx.Z = r0_10 == 0;
            ctx.R0 = r0_10;
            Memory.Write32(ctx.R4, ctx.R0);
            // Releases the 16-byte argument and spill area so r13_3 points at the saved R3 again.
            ctx.R13 = ctx.R13 + 16;
            var r13_2 = ctx.R13;
            var r13_3 = r13_2;
            // The saved R3 is read back as well, so the caller's R3 comes back unchanged even
            // though it was used for arguments.
            ctx.R3 = Memory.Read32(r13_3);
            ctx.R4 = Memory.Read32(r13_3 + 4);
            ctx.R5 = Memory.Read32(r13_3 + 8);
            ctx.R6 = Memory.Read32(r13_3 + 12);
            ctx.R7 = Memory.Read32(r13_3 + 16);
            var pc = Memory.Read32(r13_3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 6, false);
            ctx.R13 = r13_2 + 24;
            // The jump cost depends on bit 0 of the popped value.
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            // The popped value normally equals the caller's return address; it differs only if the
            // stack word at +20 changed while the routine ran.
            if ((pc & ~1u) != _return_addr)
            {
                // 33918934 is the return point after the optional FUN_01FF9814 call, so execution
                // continues at L3 and repeats every step from there on.
                if ((pc & ~1u) == 33918934) goto L3;
                // Unsigned subtraction makes this a range test: only addresses from 33918842
                // through 33919323 are below 482. For example, 33918900 gives 58 and throws, while
                // 33918000 wraps to a huge value and falls to the else branch.
                if ((pc & ~1u) - 33918842 < 482) // FUN_02058F78
                {
                    throw Recomp.JumpError("FUN_02058F78", 33919268, pc);
                }
                else
                {
                    var r14 = ctx.R14;
                    // Any address outside this routine goes to IndirectJump, and TailJump then
                    // gets the R14 read before that jump together with the expected return
                    // address.
                    Recomp.IndirectJump(ctx, pc);
                    Recomp.TailJump(ctx, r14, _return_addr);
                }
            }
            // Bit 5 of CPSR is set from the low bit of the popped return value and cleared when
            // that bit is zero, so the caller continues in its own instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pc & 1) << 5), 0xFF);
        }
    }
}
