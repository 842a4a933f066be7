/*
 * Emulates one ARM9 Thumb routine against shared guest state. It saves R3–R7 and LR on the guest
 * stack, then sets a gate flag in R5 from bits 0x40 and 0x80 of the word at 0x219C078+0x74. If the
 * gate is 0, it only stores 1 into three 32-bit slots (offsets 0x130, 0x160, 0x190) of the block
 * whose pointer is held at 0x219E1EC; otherwise it fills those slots and the one at 0x18C from the
 * results of several guest calls. Every step charges instruction timing to the scheduler's Cycles
 * counter, and each guest call is bracketed by PushActiveCall/PopActiveCall with an early return
 * when the scheduler is unwinding. Both exits reload the saved words and route the popped return
 * address back to the caller, to a label here or to another routine.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the guest register state in ctx and changes it and guest memory in place; R0–R2
        /// carry arguments to the guest calls below, while R4–R7 hold values across those calls.
        /// </summary>
        public static void FUN_0205EF0C(RecompContext ctx)
        {
            NoteEntry(0x205EF0Cu);
            // The caller's return address with the Thumb bit cleared; a popped return address
            // equal to it means a plain return to the caller, while any other value is dispatched
            // to a label or another routine.
            var BLXTarget_ = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry after an unwind, the pending resume address picks the label to continue
            // from; the checks cover each label and each call return point in the body, and
            // jumping there skips the push below so the frame stored on the first entry is the one
            // popped.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x205EF22u)) goto BLXRet_205EF22;
                if (TakePendingResume(0x205EF24u)) goto BLXRet_205EF24;
                if (TakePendingResume(0x205EF32u)) goto BLXRet_205EF32;
                if (TakePendingResume(0x205EF34u)) goto BLXRet_205EF34;
                if (TakePendingResume(0x205EF3Au)) goto BLXRet_205EF3A;
                if (TakePendingResume(0x205EF48u)) goto BLXRet_205EF48;
                if (TakePendingResume(0x205EF62u)) goto BLXRet_205EF62;
                if (TakePendingResume(0x205EF6Eu)) goto BLXRet_205EF6E;
                if (TakePendingResume(0x205EF78u)) goto BLXRet_205EF78;
                if (TakePendingResume(0x205EF84u)) goto BLXRet_205EF84;
                if (TakePendingResume(0x205EF86u)) goto BLXRet_205EF86;
                if (TakePendingResume(0x205EF98u)) goto BLXRet_205EF98;
                if (TakePendingResume(0x205EFA4u)) goto BLXRet_205EFA4;
                if (TakePendingResume(0x205EFB8u)) goto BLXRet_205EFB8;
                if (TakePendingResume(0x205EFC4u)) goto BLXRet_205EFC4;
                if (TakePendingResume(0x205EFCEu)) goto BLXRet_205EFCE;
                if (TakePendingResume(0x205EFE4u)) goto BLXRet_205EFE4;
                if (TakePendingResume(0x205EFE6u)) goto BLXRet_205EFE6;
                if (TakePendingResume(0x205EFF6u)) goto BLXRet_205EFF6;
                if (TakePendingResume(0x205EFFEu)) goto BLXRet_205EFFE;
                if (TakePendingResume(0x205F002u)) goto BLXRet_205F002;
                if (TakePendingResume(0x205F004u)) goto BLXRet_205F004;
            }
            // Charges the fetch cost of the entry block's nine instructions, then lets the
            // scheduler run pending events once the cycle count reaches NextEvent.
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF00u, 9, true);
            NoteBlock(ctx, 0x205EF0Cu);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x205EF0Cu);
            {
                // Push of R3–R7 and LR: six words stored upward from SP-24, so R3 ends at the new
                // SP and LR at SP+20; both exits read them back in this layout.
                uint b = ctx.R13;
                uint addr = b - 24u;
                NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(addr + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(addr + 20u, ctx.R14);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 = b - 24u;
            }
            // Only the timing of the word read at 0x205F020 is charged; the value used is the
            // constant on the next line, and the later ReadWordCycles calls follow the same
            // pattern.
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205F020u);
            ctx.R1 = 0x219C078u;
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205F024u);
            ctx.R4 = 0x219E1ECu;
            // The same word is loaded twice: R2 is tested against bit 0x40 now, and R0 keeps it
            // for the bit 0x80 test further down.
            ctx.R2 = Word(ctx.R1 + 0x74u);
            ctx.R0 = Word(ctx.R1 + 0x74u);
            ctx.R1 = 0x40u;
            // R5 gates most of the routine and ends as 1 only when bit 0x40 of that word is set
            // and bit 0x80 is clear. Example: 0x40 gives R5 = 1, while 0xC0 or 0x00 leaves R5 = 0.
            ctx.R5 = 0u;
            uint val = ctx.R1 & ctx.R2;
            ctx.Z = val == 0u;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF22u, true);
            }
            else
            {
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF00u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 1, true);
                ctx.R1 = 1u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF24u, true);
                goto BLXRet_205EF24;
            }
            BLXRet_205EF22:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 1, true);
            ctx.R1 = ctx.R5;
            // R1 is 1 here when bit 0x40 was set and 0 (copied from R5) otherwise; zero skips the
            // bit 0x80 test with R5 still 0.
            BLXRet_205EF24:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 2, true);
            uint val_1 = ctx.R1;
            ctx.Z = val_1 == 0u;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF3Au, true);
                goto BLXRet_205EF3A;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 3, true);
            ctx.R1 = 0x80u;
            uint val_2 = ctx.R0 & ctx.R1;
            ctx.Z = val_2 == 0u;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF32u, true);
            }
            else
            {
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 2, true);
                ctx.R0 = 1u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF34u, true);
                goto BLXRet_205EF34;
            }
            BLXRet_205EF32:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 1, true);
            ctx.R0 = 0u;
            // R0 is 1 when bit 0x80 is set and 0 otherwise; R5 becomes 1 only in the zero case.
            BLXRet_205EF34:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 2, true);
            uint val_3 = ctx.R0;
            ctx.Z = val_3 == 0u;
            if (!ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF3Au, true);
            }
            else
            {
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 1, true);
                ctx.R5 = 1u;
            }
            BLXRet_205EF3A:;
            // Compares R5 with 0; a zero R5 goes straight to the tail at 0x205F004, which writes 1
            // into three slots and returns without making any of the calls below.
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 2, true);
            var op1_ = ctx.R5;
            var op2_ = 0u;
            var sub_result_ = op1_ - op2_;
            ctx.Z = sub_result_ == 0x0u;
            ctx.C = op1_ >= op2_;
            ctx.V = (((op1_ ^ op2_) & (op1_ ^ sub_result_)) >> 31) != 0;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205F004u, true);
                goto BLXRet_205F004;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF20u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF40u, 4, true);
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205F020u);
            ctx.R0 = 0x219C078u;
            {
                // Immediate move that sets N and Z from the value; C and V keep their previous
                // values.
                var imm = 0x1u;
                ctx.N = (imm >> 31) != 0;
                ctx.Z = imm == 0;
                ctx.R1 = imm;
            }
            // FUN_020BBE2C receives the word at 0x219C078+0x24 in R0 and 1 in R1.
            ctx.R0 = Word(ctx.R0 + 0x24u);
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20BBE2Cu, true);
            // LR gets the return address with bit 0 set, marking a Thumb return, while
            // PushActiveCall records the same address without that bit.
            ctx.R14 = 0x205EF49u;
            PushActiveCall(0x205EF48u);
            Funcs.FUN_020BBE2C(ctx);
            PopActiveCall();
            // When the scheduler is unwinding and cannot resume here, this method exits with its
            // frame still on the guest stack; the pending-resume checks at entry later bring
            // execution back to the label below.
            if (IsUnwinding && !TryResumeAt(0x205EF48u))
                return;
            BLXRet_205EF48:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF40u, 6, true);
            // R6 = 5 << 6 = 0x140; R4 holds the address of a pointer, so Word(R4) is the block
            // base and the word at base+0x140 is tested.
            ctx.R6 = 0x5u;
            ctx.R0 = Word(ctx.R4);
            ctx.R6 = ctx.R6 << 0x000006;
            ctx.R0 = Word(ctx.R0 + ctx.R6);
            var val_4 = ctx.R0;
            ctx.Z = val_4 == 0u;
            // A zero word at base+0x140, or a zero R5, leads to 0x205EF6E, which stores 1 at
            // base+0x130 without calling FUN_020C9E64.
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF6Eu, true);
                goto BLXRet_205EF6E;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF40u, 2, true);
            var op1_2 = ctx.R5;
            var op2_2 = 0u;
            var sub_result_2 = op1_2 - op2_2;
            ctx.Z = sub_result_2 == 0x0u;
            ctx.C = op1_2 >= op2_2;
            ctx.V = (((op1_2 ^ op2_2) & (op1_2 ^ sub_result_2)) >> 31) != 0;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF6Eu, true);
                goto BLXRet_205EF6E;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF40u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF60u, 1, true);
            // FUN_020C9E64 gets 0xF and 0; R7 is set to 0 before the call and is stored after it,
            // so that store depends on the callee keeping R7.
            ctx.R0 = 0xFu;
            ctx.R1 = 0u;
            {
                var imm = 0x0u;
                ctx.N = (imm >> 31) != 0;
                ctx.Z = imm == 0;
                ctx.R7 = imm;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9E64u, true);
            ctx.R14 = 0x205EF63u;
            PushActiveCall(0x205EF62u);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x205EF62u))
                return;
            BLXRet_205EF62:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF60u, 2, true);
            var val_5 = ctx.R0;
            ctx.Z = val_5 == 0u;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF6Eu, true);
            }
            else
            {
                // R6 goes from 0x140 to 0x130, the same slot the 0x205EF6E path addresses as 0x13
                // << 4, so base+0x130 ends as 0 when the call returned nonzero and as 1 otherwise.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF60u, 4, true);
                ctx.R0 = Word(ctx.R4);
                ctx.R6 = ctx.R6 - 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R6, ctx.R7);
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF78u, true);
                goto BLXRet_205EF78;
            }
            BLXRet_205EF6E:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF60u, 5, true);
            ctx.R0 = 0x13u;
            ctx.R1 = Word(ctx.R4);
            ctx.R2 = 0x1u;
            ctx.R0 = ctx.R0 << 0x000004;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            BLXRet_205EF78:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF60u, 4, true);
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205F028u);
            // The byte at 0x21A9B04 selects the value for base+0x160: 0 when the byte equals 1,
            // and 1 for any other byte.
            ctx.R0 = 0x21A9B04u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            var val_6 = ctx.R0;
            var op2_3 = 0x1u;
            var sub_result_3 = val_6 - op2_3;
            ctx.Z = sub_result_3 == 0x0u;
            ctx.V = (((val_6 ^ op2_3) & (val_6 ^ sub_result_3)) >> 31) != 0;
            if (!ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF84u, true);
            }
            else
            {
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF80u, 2, true);
                ctx.R2 = 0x0u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EF86u, true);
                goto BLXRet_205EF86;
            }
            BLXRet_205EF84:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF80u, 1, true);
            ctx.R2 = 0x1u;
            BLXRet_205EF86:;
            // 0x16 << 4 = 0x160; the carry takes bit 28 of the unshifted value, the last bit
            // shifted out by a shift of 4.
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF80u, 9, true);
            ctx.R0 = 0x16u;
            ctx.R1 = Word(ctx.R4);
            var op2_4 = ctx.R0 << 4;
            ctx.C = (ctx.R0 & 0x10000000u) != 0u;
            ctx.R0 = op2_4;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            // FUN_020C9E14 gets 0x10 and 0; R6 is cleared here and later serves as the zero stored
            // at base+0x190.
            ctx.R0 = 0x10u;
            ctx.R1 = 0x0u;
            {
                var imm = 0x0u;
                ctx.N = (imm >> 31) != 0;
                ctx.Z = imm == 0;
                ctx.R6 = imm;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9E14u, true);
            ctx.R14 = 0x205EF99u;
            PushActiveCall(0x205EF98u);
            Funcs.FUN_020C9E14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x205EF98u))
                return;
            BLXRet_205EF98:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EF80u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFA0u, 2, true);
            // The result of FUN_020C9E14 is multiplied by 100 (0x64) and passed on in R0, with
            // 0x270F (9999) in R1, to FUN_020185E8. Example: a result of 37 gives R0 = 3700.
            ctx.R1 = 0x64u;
            var mulTmp = ctx.R0 * ctx.R1;
            ctx.R1 = mulTmp;
            var op1_3 = ctx.R1;
            var op2_5 = 0x0u;
            // Adding 0 moves the product into R0 and sets N and Z from it; with a zero operand, C
            // and V come out clear.
            var add_result = op1_3 + op2_5;
            ctx.N = (add_result >> 31) != 0;
            ctx.Z = add_result == 0x0u;
            ctx.C = add_result < op1_3;
            ctx.V = (((op1_3 ^ add_result) & (op2_5 ^ add_result)) >> 31) != 0;
            ctx.R0 = add_result;
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205F02Cu);
            ctx.R1 = 0x270Fu;
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20185E8u, false);
            ctx.R14 = 0x205EFA5u;
            PushActiveCall(0x205EFA4u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x205EFA4u))
                return;
            BLXRet_205EFA4:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFA0u, 6, true);
            // R7 = 0x63 << 2 = 0x18C, and the result of FUN_020185E8 is stored at base+0x18C
            // whatever R5 is; the flags from comparing R5 with 0 are acted on only after that
            // store.
            ctx.R7 = 0x63u;
            ctx.R7 = ctx.R7 << 0x2;
            ctx.R1 = Word(ctx.R4);
            var op1_4 = ctx.R5;
            var op2_6 = 0x0u;
            var sub_result_4 = op1_4 - op2_6;
            ctx.Z = sub_result_4 == 0x0u;
            ctx.C = op1_4 >= op2_6;
            ctx.V = (((op1_4 ^ op2_6) & (op1_4 ^ sub_result_4)) >> 31) != 0;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R7, ctx.R0);
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EFC4u, true);
                goto BLXRet_205EFC4;
            }
            // With R5 nonzero, FUN_020C9E64 is called with 0xF and 4. A nonzero result stores R6
            // (0) at base+0x18C+4 = 0x190; otherwise 0x205EFC4 stores 1 there, addressed as 0x19
            // << 4.
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFA0u, 4, true);
            ctx.R0 = 0xFu;
            {
                var imm = 0x4u;
                ctx.N = (imm >> 31) != 0;
                ctx.Z = imm == 0;
                ctx.R1 = imm;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9E64u, true);
            ctx.R14 = 0x205EFB9u;
            PushActiveCall(0x205EFB8u);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x205EFB8u))
                return;
            BLXRet_205EFB8:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFA0u, 2, true);
            var val_7 = ctx.R0;
            ctx.Z = val_7 == 0u;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EFC4u, true);
            }
            else
            {
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFA0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFC0u, 2, true);
                ctx.R1 = Word(ctx.R4);
                ctx.R0 = ctx.R7 + 0x4u;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EFCEu, true);
                goto BLXRet_205EFCE;
            }
            BLXRet_205EFC4:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFC0u, 5, true);
            ctx.R0 = 0x19u;
            ctx.R1 = Word(ctx.R4);
            ctx.R2 = 0x1u;
            ctx.R0 = ctx.R0 << 0x000004;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            BLXRet_205EFCE:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFC0u, 4, true);
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205F030u);
            // A zero word at 0x219C0F8+4 skips the conditional call to FUN_0205EE58.
            ctx.R0 = 0x219C0F8u;
            ctx.R0 = Word(ctx.R0 + 0x4u);
            var val_8 = ctx.R0;
            var op2_7 = 0x0u;
            var sub_result_5 = val_8 - op2_7;
            ctx.Z = sub_result_5 == 0x0u;
            ctx.C = val_8 >= op2_7;
            ctx.V = (((val_8 ^ op2_7) & (val_8 ^ sub_result_5)) >> 31) != 0;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EFF6u, true);
                goto BLXRet_205EFF6;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFC0u, 5, true);
            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205F020u);
            // Bit 0x10 of the word at 0x219C078+0x74 is read again; R0 becomes 1 when the bit is
            // clear and 0 when it is set, and only 1 leads to the call.
            ctx.R0 = 0x219C078u;
            ctx.R1 = Word(ctx.R0 + 0x74u);
            ctx.R0 = 0x10u;
            var op2_8 = ctx.R0;
            var and_result = ctx.R1 & op2_8;
            ctx.Z = and_result == 0x00000000u;
            if (!ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EFE4u, true);
            }
            else
            {
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFE0u, 2, true);
                ctx.R0 = 0x1u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EFE6u, true);
                goto BLXRet_205EFE6;
            }
            BLXRet_205EFE4:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFE0u, 1, true);
            ctx.R0 = 0x0u;
            BLXRet_205EFE6:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFE0u, 2, true);
            var op1_5 = ctx.R0;
            var op2_9 = 0x0u;
            var sub_result_6 = op1_5 - op2_9;
            ctx.Z = sub_result_6 == 0x0u;
            ctx.C = op1_5 >= op2_9;
            ctx.V = (((op1_5 ^ op2_9) & (op1_5 ^ sub_result_6)) >> 31) != 0;
            if (ctx.Z)
            {
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EFF6u, true);
            }
            else
            {
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFE0u, 6, true);
                // Arguments for FUN_0205EE58: R0 = ~0 = 0xFFFFFFFF, R1 = 0, R2 = 0.
                ctx.R0 = 0x0u;
                ctx.R0 = ~ctx.R0;
                ctx.R1 = 0x0u;
                {
                    var imm = 0x0u;
                    ctx.N = (imm >> 31) != 0;
                    ctx.Z = imm == 0;
                    ctx.R2 = imm;
                }
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205EE58u, true);
                ctx.R14 = 0x205EFF7u;
                PushActiveCall(0x205EFF6u);
                Funcs.FUN_0205EE58(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x205EFF6u))
                    return;
            }
            // Reached from all three cases above; FUN_020C9E64 is called with 0xF and 3, then
            // FUN_02061F2C runs with whatever registers that call leaves.
            BLXRet_205EFF6:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFE0u, 4, true);
            ctx.R0 = 0xFu;
            {
                var imm = 0x3u;
                ctx.N = (imm >> 31) != 0;
                ctx.Z = imm == 0;
                ctx.R1 = imm;
            }
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9E64u, true);
            ctx.R14 = 0x205EFFFu;
            PushActiveCall(0x205EFFEu);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x205EFFEu))
                return;
            BLXRet_205EFFE:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205EFE0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205F000u, 1, true);
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2061F2Cu, true);
            ctx.R14 = 0x205F003u;
            PushActiveCall(0x205F002u);
            Funcs.FUN_02061F2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x205F002u))
                return;
            BLXRet_205F002:;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205F000u, 1, true);
            Cycles += 1;
            {
                // Pop of the six saved words: R3–R7 are restored, the saved LR becomes the return
                // target, and SP moves back up by 24.
                uint addr = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 16u);
                var newPC = NTRModern.ARM9.Memory.Read32(addr + 20u);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = addr + 24u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                // A return address other than the caller's is dispatched. Label addresses here
                // jump back into the body, and any other address from 0x205EF0E to 0x205F033
                // raises JumpError. Addresses outside that range run through IndirectJump and then
                // TailJump with the LR held before that jump.
                if ((newPC & ~1u) != BLXTarget_)
                {
                    switch (newPC & ~1u)
                    {
                        case 0x205EF22u: goto BLXRet_205EF22;
                        case 0x205EF24u: goto BLXRet_205EF24;
                        case 0x205EF32u: goto BLXRet_205EF32;
                        case 0x205EF34u: goto BLXRet_205EF34;
                        case 0x205EF3Au: goto BLXRet_205EF3A;
                        case 0x205EF6Eu: goto BLXRet_205EF6E;
                        case 0x205EF78u: goto BLXRet_205EF78;
                        case 0x205EF84u: goto BLXRet_205EF84;
                        case 0x205EF86u: goto BLXRet_205EF86;
                        case 0x205EFC4u: goto BLXRet_205EFC4;
                        case 0x205EFCEu: goto BLXRet_205EFCE;
                        case 0x205EFE4u: goto BLXRet_205EFE4;
                        case 0x205EFE6u: goto BLXRet_205EFE6;
                        case 0x205EFF6u: goto BLXRet_205EFF6;
                        case 0x205F004u: goto BLXRet_205F004;
                        default:
                            // Unsigned subtraction makes one compare a range check: addresses
                            // below 0x205EF0E wrap to large values, so only 0x205EF0E up to
                            // 0x205EF0E+0x125 = 0x205F033 pass.
                            if ((newPC & ~1u) - 0x205EF0Eu < 0x126u)
                                throw JumpError("FUN_0205EF0C", 0x205F002u, newPC);
                            uint retPC_ = ctx.R14;
                            IndirectJump(ctx, newPC);
                            TailJump(ctx, retPC_, BLXTarget_);
                            break;
                    }
                }
                // CPSR bit 5 (Thumb state) is set from bit 0 of the return address before
                // returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((newPC & 1u) << 5), 0xFF);
                return;
            }
            BLXRet_205F004:;
            // Tail taken when R5 is 0: it writes 1 into base+0x130, base+0x160 and base+0x190,
            // then pops and returns like the other exit.
            Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205F000u, 13, true);
            ctx.R1 = 0x13u;
            ctx.R0 = Word(ctx.R4);
            ctx.R3 = 0x1u;
            // R1 = 0x13 << 4 = 0x130; the following offsets are 0x130+0x30 = 0x160 and 0x130+0x60
            // = 0x190, and each slot is written with R3 = 1.
            ctx.R1 = ctx.R1 << 0x000004;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
            ctx.R0 = ctx.R1;
            ctx.R2 = Word(ctx.R4);
            {
                var imm = 0x30u;
                ctx.R0 = ctx.R0 + imm;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R0, ctx.R3);
            ctx.R0 = Word(ctx.R4);
            var op1_6 = ctx.R1;
            var op2_10 = 0x60u;
            var add_result_2 = op1_6 + op2_10;
            ctx.N = (add_result_2 >> 31) != 0;
            ctx.Z = add_result_2 == 0x0u;
            ctx.C = add_result_2 < op1_6;
            ctx.V = (((op1_6 ^ add_result_2) & (op2_10 ^ add_result_2)) >> 31) != 0;
            ctx.R1 = add_result_2;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
            {
                uint b = ctx.R13;
                uint addr_1 = b;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_1);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_1 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_1 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_1 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_1 + 16u);
                var newPC_2 = NTRModern.ARM9.Memory.Read32(addr_1 + 20u);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_1, 6, false);
                ctx.R13 = b + 24u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(newPC_2, (newPC_2 & 1) != 0);
                // Equal to the caller's return address means a plain return; other addresses go
                // through the same dispatch as the first exit, with 0x205F01C reported as the
                // failing site.
                if ((newPC_2 & ~1u) == BLXTarget_)
                    goto ReturnToCaller_;
                switch (newPC_2 & ~1u)
                {
                    case 0x205EF22u: goto BLXRet_205EF22;
                    case 0x205EF24u: goto BLXRet_205EF24;
                    case 0x205EF32u: goto BLXRet_205EF32;
                    case 0x205EF34u: goto BLXRet_205EF34;
                    case 0x205EF3Au: goto BLXRet_205EF3A;
                    case 0x205EF6Eu: goto BLXRet_205EF6E;
                    case 0x205EF78u: goto BLXRet_205EF78;
                    case 0x205EF84u: goto BLXRet_205EF84;
                    case 0x205EF86u: goto BLXRet_205EF86;
                    case 0x205EFC4u: goto BLXRet_205EFC4;
                    case 0x205EFCEu: goto BLXRet_205EFCE;
                    case 0x205EFE4u: goto BLXRet_205EFE4;
                    case 0x205EFE6u: goto BLXRet_205EFE6;
                    case 0x205EFF6u: goto BLXRet_205EFF6;
                    case 0x205F004u: goto BLXRet_205F004;
                    default:
                        if ((newPC_2 & ~1u) - 0x205EF0Eu < 0x126u)
                            throw JumpError("FUN_0205EF0C", 0x205F01Cu, newPC_2);
                        uint retPC_2 = ctx.R14;
                        IndirectJump(ctx, newPC_2);
                        TailJump(ctx, retPC_2, BLXTarget_);
                        break;
                }
                ReturnToCaller_:;
                // Also reached after TailJump breaks out of the switch; the Thumb bit of CPSR
                // follows bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((newPC_2 & 1u) << 5), 0xFF);
            }
        }
    }
}
