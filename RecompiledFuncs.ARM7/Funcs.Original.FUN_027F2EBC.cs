/*
 * Checks the halfword at offset 844 of a record reached through the pointer stored at a fixed
 * address, and returns 1 in R0 unless that halfword equals 64. On the full path it calls
 * FUN_027EAFF8 twice and returns 1 if either result is zero. Otherwise it builds status halfwords,
 * counts the set bits of a 16-bit mask and passes the updated record to FUN_037F8CA0, returning 0.
 * R7 holds the argument pointer until the bit count reuses it. R5 and R6 carry the two record
 * bases through every block, and return labels let an unwound call resume partway through.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F2EBC(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)0x027f2ebc);
            // __ret is the caller's return address with bit 0 cleared; the epilogue compares the
            // restored LR with it to tell a normal return from a jump to one of this function's
            // own labels.
            uint __ret = ctx.R14 & 4294967294U;
            // When an unwound call is being resumed, each return label is offered to
            // TakePendingResume in turn, and the first one accepted is jumped to, so execution
            // continues just after the matching call using the registers already in ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume((uint)0x027f2efc)) { goto l_0x027f2efc; }
                if (Recomp.TakePendingResume((uint)0x027f2f10)) { goto l_0x027f2f10; }
                if (Recomp.TakePendingResume((uint)0x027f2f18)) { goto l_0x027f2f18; }
                if (Recomp.TakePendingResume((uint)0x027f2f20)) { goto l_0x027f2f20; }
                if (Recomp.TakePendingResume((uint)0x027f2f78)) { goto l_0x027f2f78; }
                if (Recomp.TakePendingResume((uint)0x027f2fac)) { goto l_0x027f2fac; }
                if (Recomp.TakePendingResume((uint)0x027f2fbc)) { goto l_0x027f2fbc; }
                if (Recomp.TakePendingResume((uint)0x027f2fcc)) { goto l_0x027f2fcc; }
                if (Recomp.TakePendingResume((uint)0x027f3000)) { goto l_0x027f3000; }
                if (Recomp.TakePendingResume((uint)0x027f3030)) { goto l_0x027f3030; }
                if (Recomp.TakePendingResume((uint)0x027f3034)) { goto l_0x027f3034; }
            }
            // Each block adds its cycle cost to the scheduler counter; once the counter reaches
            // NextEvent, pending events are handled before the block runs.
            NTRModern.ARM7.Scheduler.Cycles += 72;
            Recomp.NoteBlock(ctx, (uint)0x027f2ebc);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, (uint)0x027f2ebc); }
            uint r13_target_2 = ctx.R13;
            {
                // Mirrors a push of R4–R8 and LR: six words are stored upward from SP - 24, and
                // the sequential-access saving is taken back off the cycle count. The epilogue
                // pops them in the same order.
                uint addr_3 = r13_target_2 - 24U;
                Write32(addr_3, ctx.R4);
                Write32(addr_3 + 4U, ctx.R5);
                Write32(addr_3 + 8U, ctx.R6);
                Write32(addr_3 + 12U, ctx.R7);
                Write32(addr_3 + 16U, ctx.R8);
                Write32(addr_3 + 20U, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 6);
            }
            ctx.R13 = r13_target_2 - 24U;
            // R0 becomes the word held at the pointer stored at fixed address 41889852. R5 = base
            // + 836 and R6 = base + 220 + 1024 = base + 1244 are the two record bases used for the
            // rest of the function.
            ctx.R1 = Word(41889852U);
            ctx.R7 = ctx.R0;
            ctx.R0 = Word(ctx.R1);
            ctx.R8 = 1U;
            ctx.R5 = ctx.R0 + 836U;
            ctx.R1 = Halfword(ctx.R5 + 8U);
            ctx.R0 = ctx.R0 + 220U;
            // Compares the halfword at base + 844 with 64, setting all four flags as the ARM
            // compare does, although only Z is tested.
            uint lhs_25 = ctx.R1;
            uint rhs_26 = (uint)64;
            uint _sub_24 = lhs_25 - rhs_26;
            ctx.N = (_sub_24 & 0x80000000U) != 0;
            ctx.Z = _sub_24 == 0U;
            ctx.C = lhs_25 >= rhs_26;
            ctx.V = ((lhs_25 ^ rhs_26) & (lhs_25 ^ _sub_24) & 0x80000000U) != 0;
            ctx.R6 = ctx.R0 + 1024U;
            ctx.R4 = 0U;
            // On a mismatch, 1 from R8 is returned through the epilogue. R4 has already been
            // zeroed, so later stores and the final return can use it as 0.
            if (!ctx.Z) { ctx.R0 = ctx.R8; }
            if (!ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 22; goto l_0x027f3034; }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = ctx.R7 + 30U;
            ctx.R1 = ctx.R5 + 100U;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // Each call sets LR to its return label and records it as the active call. If the
            // callee leaves an unwind in progress, the code either resumes here (41889532 is
            // 0x027F2EFC in decimal) or returns at once.
            ctx.R14 = (uint)0x027f2efc;
            Recomp.PushActiveCall((uint)0x027f2efc);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889532)) { return; }
            l_0x027f2efc:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            uint lhs_27 = ctx.R0;
            uint rhs_28 = (uint)0;
            uint _sub_26 = lhs_27 - rhs_28;
            ctx.N = (_sub_26 & 0x80000000U) != 0;
            ctx.Z = _sub_26 == 0U;
            ctx.C = lhs_27 >= rhs_28;
            ctx.V = ((lhs_27 ^ rhs_28) & (lhs_27 ^ _sub_26) & 0x80000000U) != 0;
            if (ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 22; goto l_0x027f2f18; }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = ctx.R7 + 36U;
            ctx.R1 = ctx.R5 + 130U;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = (uint)0x027f2f10;
            Recomp.PushActiveCall((uint)0x027f2f10);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889552)) { return; }
            l_0x027f2f10:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            uint lhs_29 = ctx.R0;
            uint rhs_30 = (uint)0;
            uint _sub_28 = lhs_29 - rhs_30;
            ctx.N = (_sub_28 & 0x80000000U) != 0;
            ctx.Z = _sub_28 == 0U;
            ctx.C = lhs_29 >= rhs_30;
            ctx.V = ((lhs_29 ^ rhs_30) & (lhs_29 ^ _sub_28) & 0x80000000U) != 0;
            if (!ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 22; goto l_0x027f2f20; }
            l_0x027f2f18:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = 1U;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            goto l_0x027f3034;
            l_0x027f2f20:
            NTRModern.ARM7.Scheduler.Cycles += 100;
            ctx.R0 = Halfword(ctx.R5 + 106U);
            ctx.R1 = Halfword(ctx.R7 + 46U);
            ctx.R0 = LSL(ctx.R8, ctx.R0 & 255U);
            ctx.R0 = ctx.R0 << 16;
            uint _bic_31 = ctx.R1 & (ctx.R0 >> 16);
            ctx.Z = _bic_31 == 0U;
            if (ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 14; Write16(ctx.R6 + 6U, (ushort)ctx.R4); }
            if (!ctx.Z) { ctx.R0 = 8192U; }
            if (!ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 14; Write16(ctx.R6 + 6U, (ushort)ctx.R0); }
            // If bit 15 of the halfword behind the pointer at 41889856 is set, its low 15 bits
            // select an address: (x << 17) >> 16 drops bit 15 and doubles the rest. So x = 0x8003
            // gives offset 6, and the halfword is read at 0x04804000 + 6 + 4. A nonzero value
            // there ORs 16384 into R6 + 6; a zero value, or a clear bit 15, leaves R6 + 6 as it
            // was.
            ctx.R0 = Word(41889856U);
            ctx.R0 = Halfword(ctx.R0);
            uint _tst_32 = ctx.R0 & (uint)32768;
            ctx.N = (_tst_32 & 0x80000000U) != 0;
            ctx.Z = _tst_32 == 0U;
            ctx.C = false;
            if (!ctx.Z) { ctx.R0 = ctx.R0 << 17; }
            if (!ctx.Z) { ctx.R0 = ctx.R0 >> 16; }
            if (!ctx.Z) { ctx.R0 = ctx.R0 + 75497472U; }
            if (!ctx.Z) { ctx.R0 = ctx.R0 + 16384U; }
            if (!ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 2; ctx.R0 = Halfword(ctx.R0 + 4U); }
            if (!ctx.Z)
            {
                uint lhs_33 = ctx.R0;
                uint rhs_34 = 0U;
                uint _sub_34 = lhs_33 - rhs_34;
                ctx.N = (_sub_34 & 0x80000000U) != 0;
                ctx.Z = _sub_34 == 0U;
                ctx.C = lhs_33 >= rhs_34;
                ctx.V = ((lhs_33 ^ rhs_34) & (lhs_33 ^ _sub_34) & 0x80000000U) != 0;
            }
            if (!ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 2; ctx.R0 = Halfword(ctx.R6 + 6U); }
            if (!ctx.Z) { ctx.R0 = ctx.R0 | (uint)16384; }
            if (!ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 14; Write16(ctx.R6 + 6U, (ushort)ctx.R0); }
            // FUN_027EC9B0 receives the halfword at R5 + 136 in R0.
            ctx.R0 = Halfword(ctx.R5 + 136U);
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = (uint)0x027f2f78;
            Recomp.PushActiveCall((uint)0x027f2f78);
            Funcs.FUN_027EC9B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889656)) { return; }
            l_0x027f2f78:
            NTRModern.ARM7.Scheduler.Cycles += 102;
            ctx.R0 = Halfword(ctx.R7 + 16U);
            ctx.R5 = ctx.R7 - 16U;
            ctx.R0 = ctx.R0 - 28U;
            Write16(ctx.R7 + 6U, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R7 + 6U);
            ctx.R1 = Word(41889860U);
            ctx.R0 = ctx.R0 + 49U;
            ctx.R0 = ctx.R0 >> 1;
            // R2 = the halfword at R7 + 46, the same mask tested above. From here R7 is reused as
            // a set-bit counter starting at 0, and R5 = R7 - 16 keeps the record address.
            ctx.R2 = Halfword(ctx.R5 + 62U);
            Write16(ctx.R5 + 12U, (ushort)ctx.R1);
            Write16(ctx.R5 + 14U, (ushort)ctx.R0);
            ctx.R7 = 0U;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            goto l_0x027f2fbc;
            l_0x027f2fac:
            NTRModern.ARM7.Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, (uint)0x027f2fac);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, (uint)0x027f2fac); }
            ctx.R0 = ctx.R2 << 15;
            uint _tst_35 = ctx.R2 & (uint)1;
            ctx.Z = _tst_35 == 0U;
            if (!ctx.Z) { ctx.R7 = ctx.R7 + 1U; }
            ctx.R2 = ctx.R0 >> 16;
            l_0x027f2fbc:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            uint lhs_36 = ctx.R2;
            uint rhs_37 = 0U;
            uint _sub_37 = lhs_36 - rhs_37;
            ctx.N = (_sub_37 & 0x80000000U) != 0;
            ctx.Z = _sub_37 == 0U;
            ctx.C = lhs_36 >= rhs_37;
            ctx.V = ((lhs_36 ^ rhs_37) & (lhs_36 ^ _sub_37) & 0x80000000U) != 0;
            if (!ctx.Z) { NTRModern.ARM7.Scheduler.Cycles += 22; goto l_0x027f2fac; }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // FUN_037FBE0C is called with R0 = 16777216 before the status word is built.
            ctx.R0 = 16777216U;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027f2fcc;
            Recomp.PushActiveCall((uint)0x027f2fcc);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889740)) { return; }
            l_0x027f2fcc:
            NTRModern.ARM7.Scheduler.Cycles += 90;
            // Combines the halfwords at R6 + 8 and R6 + 6 with bit 15 of two halfwords behind the
            // pointer at 41889864, moved to bit 11 (>> 4) and bit 12 (>> 3). The signed shifts act
            // as logical shifts because each value is at most 32768. The result goes to R5 + 24,
            // and R6 + 8 is cleared from R4.
            ctx.R1 = Word(41889864U);
            ctx.R2 = Halfword(ctx.R6 + 8U);
            ctx.R12 = Halfword(ctx.R1);
            ctx.R3 = Halfword(ctx.R1 + 4U);
            ctx.R1 = Halfword(ctx.R6 + 6U);
            ctx.R3 = ctx.R3 & (uint)32768;
            ctx.R1 = ctx.R2 | ctx.R1;
            ctx.R2 = ctx.R12 & (uint)32768;
            ctx.R1 = ctx.R1 | (uint)((int)ctx.R3 >> 4);
            ctx.R1 = ctx.R1 | (uint)((int)ctx.R2 >> 3);
            Write16(ctx.R5 + 24U, (ushort)ctx.R1);
            Write16(ctx.R6 + 8U, (ushort)ctx.R4);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027f3000;
            Recomp.PushActiveCall((uint)0x027f3000);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889792)) { return; }
            l_0x027f3000:
            NTRModern.ARM7.Scheduler.Cycles += 70;
            // R5 + 26 = halfword at R5 + 28 plus (count * (halfword at R5 + 60 + 10) + 252) >> 4.
            // For example, a count of 3 and a halfword of 50 give (180 + 252) >> 4 = 27. The
            // multiply adds a cycle cost that depends on R0.
            ctx.R0 = Halfword(ctx.R5 + 60U);
            ctx.R1 = Halfword(ctx.R5 + 28U);
            ctx.R0 = ctx.R0 + 10U;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            uint _mul_38 = ctx.R7 * ctx.R0;
            ctx.R0 = _mul_38;
            ctx.R0 = ctx.R0 + 252U;
            ctx.R1 = ctx.R1 + (ctx.R0 >> 4);
            Write16(ctx.R5 + 26U, (ushort)ctx.R1);
            // FUN_037F8CA0 gets base + 392 in R0 and the record address in R1. The base is
            // reloaded through 41889852 because R0 has been overwritten.
            ctx.R0 = Word(41889852U);
            ctx.R1 = ctx.R5;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 + 392U;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = (uint)0x027f3030;
            Recomp.PushActiveCall((uint)0x027f3030);
            Funcs.FUN_037F8CA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41889840)) { return; }
            l_0x027f3030:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // The full path returns 0, taken from R4.
            ctx.R0 = ctx.R4;
            l_0x027f3034:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // Epilogue shared by every exit: restores R4–R8 and LR from the six-word frame, pops
            // it, and charges the branch to LR.
            uint r13_target_4 = ctx.R13;
            {
                uint addr_5 = r13_target_4;
                ctx.R4 = Read32(addr_5);
                ctx.R5 = Read32(addr_5 + 4U);
                ctx.R6 = Read32(addr_5 + 8U);
                ctx.R7 = Read32(addr_5 + 12U);
                ctx.R8 = Read32(addr_5 + 16U);
                ctx.R14 = Read32(addr_5 + 20U);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_5, 6);
            }
            ctx.R13 = r13_target_4 + 24U;
            uint _lx_39 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(_lx_39, (_lx_39 & 1U) != 0);
            // A restored LR equal to the entry's return address is a normal return; an LR that
            // names one of this function's labels jumps to that label.
            if ((_lx_39 & 4294967294U) == __ret) { goto __FUN_027F2EBC_exit; }
            switch (_lx_39 & 4294967294U)
            {
                case (uint)0x027f2f18:
                    goto l_0x027f2f18;
                case (uint)0x027f2f20:
                    goto l_0x027f2f20;
                case (uint)0x027f2fac:
                    goto l_0x027f2fac;
                case (uint)0x027f2fbc:
                    goto l_0x027f2fbc;
                case (uint)0x027f3034:
                    goto l_0x027f3034;
            }
            // Any other LR inside the body is an unknown target and throws. Unsigned subtraction
            // wraps for lower addresses, so one compare covers 0x027F2EBE through 0x027F303B. An
            // LR outside that range goes to IndirectJump and then to TailJump with the entry's
            // return address.
            if ((_lx_39 & ~1u) - 0x027F2EBE < 0x17Eu) { throw Recomp.JumpError("FUN_027F2EBC", (uint)0x027f3038, _lx_39); }
            uint __bx_target_40 = ctx.R14;
            Recomp.IndirectJump(ctx, _lx_39);
            Recomp.TailJump(ctx, __bx_target_40, (uint)__ret);
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of LR, as a BX return would.
            __FUN_027F2EBC_exit:
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 255);
        }
    }
}
