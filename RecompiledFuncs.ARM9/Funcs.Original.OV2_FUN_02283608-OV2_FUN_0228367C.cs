/*
 * Emulates six Thumb routines from an overlay as C# methods that share the RecompContext
 * registers, the emulated Memory and the Scheduler cycle count. Each method pushes R4 and LR and
 * keeps its first argument or a call result in R4. It then calls one or two other routines through
 * Funcs and pops the saved return address to decide how to leave. OV2_FUN_02283634 and
 * OV2_FUN_0228367C store a fixed word at the start of the object in R0 and pass one of its fields
 * to another routine before calling FUN_0205799C, while three methods only wrap FUN_0205799C.
 * Pending-resume checks at entry and unwinding checks after each call let control re-enter a
 * method at the label after a call or branch.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Builds 420 when R1 is zero and 0xFFFFFE5C otherwise, and passes it in R0 to
        /// FUN_02026998, keeping the result in R4. It then calls FUN_02026E04, writes 420 and 1 to
        /// the first two words at the address that call left in R0, and returns the FUN_02026998
        /// result in R0.
        /// </summary>
        public static void OV2_FUN_02283608(RecompContext ctx) {
            Recomp.NoteEntry(0x02283608u);
            // Bit 0 of R14 marks a Thumb return, so it is cleared before the address is kept as
            // the tag a plain return must match at the end; it is read here because every call
            // below overwrites R14.
            uint _returnResumeTag = ctx.R14 & ~0x1u;

            // When a resume is pending, each address that matches a label below is offered in
            // turn, and a taken one jumps straight there, skipping the entry cycle charge, the
            // event check and the stack push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02283612u)) goto block_1;
                if (Recomp.TakePendingResume(0x02283616u)) goto block_2;
                if (Recomp.TakePendingResume(0x0228361Au)) goto block_3;
                if (Recomp.TakePendingResume(0x02283620u)) goto block_4;
            }

            // Charges the fetch of the first instructions and records the block entry before any
            // work is done.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283600u, 3, true);
            Recomp.NoteBlock(ctx, 0x02283608u);

            // Scheduler events are serviced here at entry once the cycle count reaches the next
            // event time; this method does not check again before it returns.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02283608u);
            }

            // R4 goes to the lower word and the return address just above it; the pop at the end
            // reads them back in that order, so the stack pointer has to be back at this value by
            // then.
            uint t00 = ctx.R13; // push {r4, lr}
            uint ea0 = t00 - 8;
            Memory.Write32(ea0, ctx.R4);
            Memory.Write32(ea0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0, 2, true);
            ctx.R13 = t00 - 8;

            // Compares R1 with zero the way a Thumb cmp does: the flags come from R1 minus 0, so Z
            // is set only when R1 is 0, C is always set and V is always clear.
            uint within_04_subTmp_01 = ctx.R1;
            uint within_04_subTmp_01_rhs_1_2 = 0x0u;
            uint within_04_subTmp_01_out_3 = within_04_subTmp_01 - within_04_subTmp_01_rhs_1_2;
            ctx.N = ((int)within_04_subTmp_01_out_3) < 0;
            ctx.Z = within_04_subTmp_01_out_3 == 0;
            ctx.C = within_04_subTmp_01 >= within_04_subTmp_01_rhs_1_2;
            ctx.V = (int)((within_04_subTmp_01 ^ within_04_subTmp_01_rhs_1_2) & (within_04_subTmp_01 ^ within_04_subTmp_01_out_3)) < 0;
            // R1 of 0 goes to block_1, which builds 420; any other value takes the literal-pool
            // load below.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02283612u, true);
                goto block_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283600u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02283630u);
            // 0xFFFFFE5C is 0x100000000 - 0x1A4, the two's complement of 420, so this path passes
            // -420 as a signed value.
            ctx.R0 = 0xFFFFFE5Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02283616u, true);
            goto block_2;
            block_1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283600u, 2, true);
            // 0x69 shifted left by 2 is 0x1A4, which is 420; an 8-bit Thumb move cannot hold 420,
            // so the value is built in two steps.
            ctx.R0 = 0x69u;

            uint t10 = ctx.R0; // lsl r0, r0, #2
            uint t20 = t10 << 2;
            ctx.N = ((int)t20) < 0;
            ctx.Z = t20 == 0;
            // For a left shift by 2 the carry is the last bit shifted out, bit 30 of the input;
            // 0x69 has bit 30 clear, so C ends false, and N and Z end false too.
            ctx.C = (t10 & (1 << (32 - 2))) != 0;
            ctx.R0 = t20;
            // Both paths meet here with the chosen value in R0 and R1 unchanged.
            block_2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283600u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            // The return address has bit 0 set so the callee returns in Thumb state; the
            // active-call entry, TryResumeAt and the pending-resume check all use the same address
            // without that bit.
            ctx.R14 = 0x0228361Bu;
            Recomp.PushActiveCall(0x0228361Au);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it cannot resume at this return address, the method
            // returns at once, leaving the rest of its work and its pop undone.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228361Au)) return;

            block_3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283600u, 3, true);

            // An add of zero copies R0, the FUN_02026998 result, into R4 so it survives the next
            // call; with a zero addend, C and V always end false.
            uint t30 = ctx.R0;
            uint t31 = 0x0u;
            uint t32 = t30 + t31;
            ctx.N = ((int)t32) < 0;
            ctx.Z = t32 == 0;
            ctx.C = t32 < t30;
            ctx.V = (int)((t30 ^ t32) & (t31 ^ t32)) < 0;
            ctx.R4 = t32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x02283621u;
            Recomp.PushActiveCall(0x02283620u);
            // R0 still holds the FUN_02026998 result when FUN_02026E04 is called, as only R4 was
            // written since.
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283620u)) return;

            block_4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283620u, 7, true);
            Scheduler.Cycles += 1;
            ctx.R1 = 0x69u;
            ctx.R1 = ctx.R1 << 2;
            // Writes 420 (0x69 << 2) to the word at the address FUN_02026E04 returned in R0, and 1
            // to the word after it; R1 is left holding 1.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x1u;
            Memory.Write32(ctx.R0 + 4, ctx.R1);

            // Copies the saved FUN_02026998 result back to R0 as the return value.
            uint within_30_addTmp_02 = ctx.R4;
            uint within_30_addTmp_02_addend = 0x0u;
            uint within_30_addTmp_02_sum = within_30_addTmp_02 + within_30_addTmp_02_addend;
            ctx.N = ((int)within_30_addTmp_02_sum) < 0;
            ctx.Z = within_30_addTmp_02_sum == 0;
            ctx.C = within_30_addTmp_02_sum < within_30_addTmp_02;
            ctx.V = (int)((within_30_addTmp_02 ^ within_30_addTmp_02_sum) & (within_30_addTmp_02_addend ^ within_30_addTmp_02_sum)) < 0;
            ctx.R0 = within_30_addTmp_02_sum;

            // Pops R4 and the return address from the two words pushed at entry and raises the
            // stack pointer by 8; the return address is kept in eb0 instead of a register.
            uint t40 = ctx.R13;
            uint ea1 = t40;
            ctx.R4 = Memory.Read32(ea1);
            uint eb0 = Memory.Read32(ea1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, false);
            ctx.R13 = t40 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(eb0, (eb0 & 1) != 0);
            // A popped address equal to the entry tag is a normal return; any other address is
            // handled as a jump.
            if (((eb0 & ~0x1u)) != _returnResumeTag) {
                switch (eb0 & ~0x1u) {
                    // Targets that match a branch label inside this method are followed directly.
                    case 0x02283612u: goto block_1;
                    case 0x02283616u: goto block_2;
                }
                // Any other address inside this method's range has no label to land on, so it
                // raises a jump error naming the pop site.
                if ((eb0 & ~0x1u) >= 0x0228360Au && (eb0 & ~0x1u) < 0x02283634u)
                    throw Recomp.JumpError("OV2_FUN_02283608", 0x0228362Cu, eb0);
                // Targets outside the method run through IndirectJump, and TailJump then finishes
                // with R14 as saved here and the entry tag; R14 is read before IndirectJump is
                // called.
                uint _tailReturnLR = ctx.R14;
                Recomp.IndirectJump(ctx, eb0);
                Recomp.TailJump(ctx, _tailReturnLR, _returnResumeTag);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address, and all
            // other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eb0 & 1u) << 5), 0xFF);
            }

        /// <summary>
        /// Stores the word 0x02283A04 at offset 0 of the object in R0; if the word at offset 0x3C
        /// is nonzero, passes it to OV2_FUN_0228341C and clears it. Then it calls FUN_0205799C with
        /// the object and returns the object in R0.
        /// </summary>
        public static void OV2_FUN_02283634(RecompContext ctx) {
            Recomp.NoteEntry(0x02283634u);
            uint _returnResumeTag = ctx.R14 & ~0x1u;

            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02283646u)) goto block_1;
                if (Recomp.TakePendingResume(0x0228364Au)) goto block_2;
                if (Recomp.TakePendingResume(0x02283650u)) goto block_3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283620u, 6, true) + CPUTiming.FetchCycles(0x02283640u, 1, true);
            Recomp.NoteBlock(ctx, 0x02283634u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02283634u);
            }

            uint t00 = ctx.R13; // push {r4, lr}
            uint ea0 = t00 - 8;
            Memory.Write32(ea0, ctx.R4);
            Memory.Write32(ea0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0, 2, true);
            ctx.R13 = t00 - 8;

            // The object pointer is kept in R4 so it can be read again after each call.
            uint t10 = ctx.R0;
            ctx.R4 = t10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02283654u);
            ctx.R0 = 0x02283A04u;
            Memory.Write32(ctx.R4, ctx.R0);

            // A zero field skips both the call and the clearing store, since the field already
            // holds 0.
            ctx.R0 = Loads.Word(ctx.R4 + 0x3C);
            uint within_60_subTmp_03 = ctx.R0;
            uint within_60_subTmp_03_rhs_4_5 = 0x0u;
            uint within_60_subTmp_03_out_6 = within_60_subTmp_03 - within_60_subTmp_03_rhs_4_5;
            ctx.N = ((int)within_60_subTmp_03_out_6) < 0;
            ctx.Z = within_60_subTmp_03_out_6 == 0;
            ctx.C = within_60_subTmp_03 >= within_60_subTmp_03_rhs_4_5;
            ctx.V = (int)((within_60_subTmp_03 ^ within_60_subTmp_03_rhs_4_5) & (within_60_subTmp_03 ^ within_60_subTmp_03_out_6)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228364Au, true);
                goto block_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283640u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228341Cu, true);
            ctx.R14 = 0x02283647u;
            Recomp.PushActiveCall(0x02283646u);
            // The field value in R0 is the argument; the code reads R4 right after the call, so it
            // relies on the callee leaving R4 as it was.
            Funcs.OV2_FUN_0228341C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283646u)) return;

            block_1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283640u, 2, true);
            // Zeroes the field after the call, so a second run finds 0 and skips the call.
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R4 + 0x3C, ctx.R0);
            block_2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283640u, 3, true);

            uint t30 = ctx.R4;
            uint t31 = 0x0u;
            uint t32 = t30 + t31;
            ctx.N = ((int)t32) < 0;
            ctx.Z = t32 == 0;
            ctx.C = t32 < t30;
            ctx.V = (int)((t30 ^ t32) & (t31 ^ t32)) < 0;
            ctx.R0 = t32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x02283651u;
            Recomp.PushActiveCall(0x02283650u);
            // FUN_0205799C receives the object pointer in R0; whatever it returns in R0 is
            // dropped, since R0 is overwritten from R4 below.
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283650u)) return;

            block_3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283640u, 2, true);
            Scheduler.Cycles += 1;

            uint t40 = ctx.R4;
            uint t41 = 0x0u;
            uint t42 = t40 + t41;
            ctx.N = ((int)t42) < 0;
            ctx.Z = t42 == 0;
            ctx.C = t42 < t40;
            ctx.V = (int)((t40 ^ t42) & (t41 ^ t42)) < 0;
            ctx.R0 = t42;

            uint t50 = ctx.R13;
            uint ea1 = t50;
            ctx.R4 = Memory.Read32(ea1);
            uint eb0 = Memory.Read32(ea1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, false);
            ctx.R13 = t50 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(eb0, (eb0 & 1) != 0);
            if (((eb0 & ~0x1u)) != _returnResumeTag) {
                // 0x0228364A, which is block_2, is the only branch label a popped address can
                // reach directly in this method.
                if ((eb0 & ~0x1u) == 0x0228364Au) goto block_2;
                if ((eb0 & ~0x1u) >= 0x02283636u && (eb0 & ~0x1u) < 0x02283658u)
                    throw Recomp.JumpError("OV2_FUN_02283634", 0x02283652u, eb0);
                uint _tailReturnLR = ctx.R14;
                Recomp.IndirectJump(ctx, eb0);
                Recomp.TailJump(ctx, _tailReturnLR, _returnResumeTag);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eb0 & 1u) << 5), 0xFF);
            }

        /// <summary>
        /// Saves the argument in R4, calls FUN_0205799C with it and returns the same argument in
        /// R0.
        /// </summary>
        public static void OV2_FUN_02283658(RecompContext ctx) {
            Recomp.NoteEntry(0x02283658u);
            uint _returnResumeTag = ctx.R14 & ~0x1u;

            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02283660u)) goto block_1;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283640u, 4, true);
            Recomp.NoteBlock(ctx, 0x02283658u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02283658u);
            }

            uint t00 = ctx.R13; // push {r4, lr}
            uint ea0 = t00 - 8;
            Memory.Write32(ea0, ctx.R4);
            Memory.Write32(ea0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0, 2, true);
            ctx.R13 = t00 - 8;

            // The flag-setting add of zero performs the copy into R4; N and Z then reflect the
            // argument, and C and V end false.
            uint within_10_addTmp_07 = ctx.R0;
            uint within_10_addTmp_07_addend = 0x0u;
            uint within_10_addTmp_07_sum = within_10_addTmp_07 + within_10_addTmp_07_addend;
            ctx.N = ((int)within_10_addTmp_07_sum) < 0;
            ctx.Z = within_10_addTmp_07_sum == 0;
            ctx.C = within_10_addTmp_07_sum < within_10_addTmp_07;
            ctx.V = (int)((within_10_addTmp_07 ^ within_10_addTmp_07_sum) & (within_10_addTmp_07_addend ^ within_10_addTmp_07_sum)) < 0;
            ctx.R4 = within_10_addTmp_07_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x02283661u;
            Recomp.PushActiveCall(0x02283660u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283660u)) return;

            block_1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283660u, 2, true);
            Scheduler.Cycles += 1;

            uint t10 = ctx.R4;
            uint t11 = 0x0u;
            uint t12 = t10 + t11;
            ctx.N = ((int)t12) < 0;
            ctx.Z = t12 == 0;
            ctx.C = t12 < t10;
            ctx.V = (int)((t10 ^ t12) & (t11 ^ t12)) < 0;
            ctx.R0 = t12;

            uint t20 = ctx.R13;
            uint ea1 = t20;
            ctx.R4 = Memory.Read32(ea1);
            uint eb0 = Memory.Read32(ea1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, false);
            ctx.R13 = t20 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(eb0, (eb0 & 1) != 0);
            if (((eb0 & ~0x1u)) != _returnResumeTag) {
                // This method has no branch labels, so any popped target inside its range is an
                // error.
                if ((eb0 & ~0x1u) >= 0x0228365Au && (eb0 & ~0x1u) < 0x02283664u)
                    throw Recomp.JumpError("OV2_FUN_02283658", 0x02283662u, eb0);
                uint _tailReturnLR = ctx.R14;
                Recomp.IndirectJump(ctx, eb0);
                Recomp.TailJump(ctx, _tailReturnLR, _returnResumeTag);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eb0 & 1u) << 5), 0xFF);
            }

        /// <summary>
        /// Same steps as OV2_FUN_02283658: keep R0 in R4, call FUN_0205799C, return R4 in R0; only
        /// the addresses differ.
        /// </summary>
        public static void OV2_FUN_02283664(RecompContext ctx) {
            Recomp.NoteEntry(0x02283664u);
            uint _returnResumeTag = ctx.R14 & ~0x1u;

            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0228366Cu)) goto block_1;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283660u, 4, true);
            Recomp.NoteBlock(ctx, 0x02283664u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02283664u);
            }

            uint t00 = ctx.R13; // push {r4, lr}
            uint ea0 = t00 - 8;
            Memory.Write32(ea0, ctx.R4);
            Memory.Write32(ea0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0, 2, true);
            ctx.R13 = t00 - 8;

            uint within_10_addTmp_08 = ctx.R0;
            uint within_10_addTmp_08_addend = 0x0u;
            uint within_10_addTmp_08_sum = within_10_addTmp_08 + within_10_addTmp_08_addend;
            ctx.N = ((int)within_10_addTmp_08_sum) < 0;
            ctx.Z = within_10_addTmp_08_sum == 0;
            ctx.C = within_10_addTmp_08_sum < within_10_addTmp_08;
            ctx.V = (int)((within_10_addTmp_08 ^ within_10_addTmp_08_sum) & (within_10_addTmp_08_addend ^ within_10_addTmp_08_sum)) < 0;
            ctx.R4 = within_10_addTmp_08_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x0228366Du;
            Recomp.PushActiveCall(0x0228366Cu);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228366Cu)) return;

            block_1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283660u, 2, true);
            Scheduler.Cycles += 1;

            uint t10 = ctx.R4;
            uint t11 = 0x0u;
            uint t12 = t10 + t11;
            ctx.N = ((int)t12) < 0;
            ctx.Z = t12 == 0;
            ctx.C = t12 < t10;
            ctx.V = (int)((t10 ^ t12) & (t11 ^ t12)) < 0;
            ctx.R0 = t12;

            uint t20 = ctx.R13;
            uint ea1 = t20;
            ctx.R4 = Memory.Read32(ea1);
            uint eb0 = Memory.Read32(ea1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, false);
            ctx.R13 = t20 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(eb0, (eb0 & 1) != 0);
            if (((eb0 & ~0x1u)) != _returnResumeTag) {
                if ((eb0 & ~0x1u) >= 0x02283666u && (eb0 & ~0x1u) < 0x02283670u)
                    throw Recomp.JumpError("OV2_FUN_02283664", 0x0228366Eu, eb0);
                uint _tailReturnLR = ctx.R14;
                Recomp.IndirectJump(ctx, eb0);
                Recomp.TailJump(ctx, _tailReturnLR, _returnResumeTag);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eb0 & 1u) << 5), 0xFF);
            }

        /// <summary>
        /// Same steps as OV2_FUN_02283658, with its own addresses for the resume label, the call
        /// return and the error range.
        /// </summary>
        public static void OV2_FUN_02283670(RecompContext ctx) {
            Recomp.NoteEntry(0x02283670u);
            uint _returnResumeTag = ctx.R14 & ~0x1u;

            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02283678u)) goto block_1;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283660u, 4, true);
            Recomp.NoteBlock(ctx, 0x02283670u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02283670u);
            }

            uint t00 = ctx.R13; // push {r4, lr}
            uint ea0 = t00 - 8;
            Memory.Write32(ea0, ctx.R4);
            Memory.Write32(ea0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0, 2, true);
            ctx.R13 = t00 - 8;

            uint within_10_addTmp_09 = ctx.R0;
            uint within_10_addTmp_09_addend = 0x0u;
            uint within_10_addTmp_09_sum = within_10_addTmp_09 + within_10_addTmp_09_addend;
            ctx.N = ((int)within_10_addTmp_09_sum) < 0;
            ctx.Z = within_10_addTmp_09_sum == 0;
            ctx.C = within_10_addTmp_09_sum < within_10_addTmp_09;
            ctx.V = (int)((within_10_addTmp_09 ^ within_10_addTmp_09_sum) & (within_10_addTmp_09_addend ^ within_10_addTmp_09_sum)) < 0;
            ctx.R4 = within_10_addTmp_09_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x02283679u;
            Recomp.PushActiveCall(0x02283678u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283678u)) return;

            block_1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283660u, 2, true);
            Scheduler.Cycles += 1;

            uint t10 = ctx.R4;
            uint t11 = 0x0u;
            uint t12 = t10 + t11;
            ctx.N = ((int)t12) < 0;
            ctx.Z = t12 == 0;
            ctx.C = t12 < t10;
            ctx.V = (int)((t10 ^ t12) & (t11 ^ t12)) < 0;
            ctx.R0 = t12;

            uint t20 = ctx.R13;
            uint ea1 = t20;
            ctx.R4 = Memory.Read32(ea1);
            uint eb0 = Memory.Read32(ea1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, false);
            ctx.R13 = t20 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(eb0, (eb0 & 1) != 0);
            if (((eb0 & ~0x1u)) != _returnResumeTag) {
                if ((eb0 & ~0x1u) >= 0x02283672u && (eb0 & ~0x1u) < 0x0228367Cu)
                    throw Recomp.JumpError("OV2_FUN_02283670", 0x0228367Au, eb0);
                uint _tailReturnLR = ctx.R14;
                Recomp.IndirectJump(ctx, eb0);
                Recomp.TailJump(ctx, _tailReturnLR, _returnResumeTag);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eb0 & 1u) << 5), 0xFF);
            }

        /// <summary>
        /// Stores the word 0x022839C4 at offset 0 of the object in R0 and passes the word at offset
        /// 0x2C to OV2_FUN_0228353C. Then it calls FUN_0205799C with the object and returns the
        /// object in R0.
        /// </summary>
        public static void OV2_FUN_0228367C(RecompContext ctx) {
            Recomp.NoteEntry(0x0228367Cu);
            uint _returnResumeTag = ctx.R14 & ~0x1u;

            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0228368Au)) goto block_1;
                if (Recomp.TakePendingResume(0x02283690u)) goto block_2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283660u, 2, true) + CPUTiming.FetchCycles(0x02283680u, 5, true);
            Recomp.NoteBlock(ctx, 0x0228367Cu);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0228367Cu);
            }

            uint t00 = ctx.R13; // push {r4, lr}
            uint ea0 = t00 - 8;
            Memory.Write32(ea0, ctx.R4);
            Memory.Write32(ea0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0, 2, true);
            ctx.R13 = t00 - 8;

            uint within_10_addTmp_13 = ctx.R0;
            uint within_10_addTmp_13_addend = 0x0u;
            uint within_10_addTmp_13_sum = within_10_addTmp_13 + within_10_addTmp_13_addend;
            ctx.N = ((int)within_10_addTmp_13_sum) < 0;
            ctx.Z = within_10_addTmp_13_sum == 0;
            ctx.C = within_10_addTmp_13_sum < within_10_addTmp_13;
            ctx.V = (int)((within_10_addTmp_13 ^ within_10_addTmp_13_sum) & (within_10_addTmp_13_addend ^ within_10_addTmp_13_sum)) < 0;
            ctx.R4 = within_10_addTmp_13_sum;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02283694u);
            ctx.R0 = 0x022839C4u;
            Memory.Write32(ctx.R4, ctx.R0);

            // Unlike OV2_FUN_02283634, this field is neither tested for zero nor cleared;
            // OV2_FUN_0228353C is called with whatever it holds.
            ctx.R0 = Loads.Word(ctx.R4 + 0x2C);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228353Cu, true);
            ctx.R14 = 0x0228368Bu;
            Recomp.PushActiveCall(0x0228368Au);
            Funcs.OV2_FUN_0228353C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228368Au)) return;

            block_1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283680u, 3, true);

            uint t30 = ctx.R4;
            uint t31 = 0x0u;
            uint t32 = t30 + t31;
            ctx.N = ((int)t32) < 0;
            ctx.Z = t32 == 0;
            ctx.C = t32 < t30;
            ctx.V = (int)((t30 ^ t32) & (t31 ^ t32)) < 0;
            ctx.R0 = t32;
            // R0 is reset from R4 first, so FUN_0205799C gets the object and not the
            // OV2_FUN_0228353C result.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x02283691u;
            Recomp.PushActiveCall(0x02283690u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283690u)) return;

            block_2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02283680u, 2, true);
            Scheduler.Cycles += 1;

            // The object pointer becomes the return value.
            uint t40 = ctx.R4;
            uint t41 = 0x0u;
            uint t42 = t40 + t41;
            ctx.N = ((int)t42) < 0;
            ctx.Z = t42 == 0;
            ctx.C = t42 < t40;
            ctx.V = (int)((t40 ^ t42) & (t41 ^ t42)) < 0;
            ctx.R0 = t42;

            uint t50 = ctx.R13;
            uint ea1 = t50;
            ctx.R4 = Memory.Read32(ea1);
            uint eb0 = Memory.Read32(ea1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, false);
            ctx.R13 = t50 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(eb0, (eb0 & 1) != 0);
            if (((eb0 & ~0x1u)) != _returnResumeTag) {
                // Addresses from just past the entry up to the end of the literal pool count as
                // inside this method and raise a jump error.
                if ((eb0 & ~0x1u) >= 0x0228367Eu && (eb0 & ~0x1u) < 0x02283698u)
                    throw Recomp.JumpError("OV2_FUN_0228367C", 0x02283692u, eb0);
                uint _tailReturnLR = ctx.R14;
                Recomp.IndirectJump(ctx, eb0);
                Recomp.TailJump(ctx, _tailReturnLR, _returnResumeTag);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eb0 & 1u) << 5), 0xFF);
            }

    }
}
