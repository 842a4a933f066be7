/*
 * Emulates a guest ARM9 Thumb routine at 0x020A8284 on a RecompContext, taking an object pointer
 * in R0 and keeping it in R4. It writes 0x02109BC0 into the object's first word and calls
 * FUN_020ABB38 only when bit 31 of the word at offset 4 is clear. It then calls a function found
 * through that first word, and then helpers on pointers to offsets 0x44, 0x38, 0x2C and 0x20.
 * Finally it passes the object to FUN_020A8E5C and then to FUN_0205799C. R0 returns the incoming
 * pointer, and every call site has a resume label so a pending resume can re-enter mid-body.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A8284(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A8284);
            // The Thumb bit is dropped so that the popped return address can be compared as a
            // plain address. This is read before any resume jump, so it always reflects the
            // caller's R14.
            uint savedLR = ctx.R14 & ~1u;
            // Eight resume points are checked, one after each call. Each label is its call's R14
            // minus the Thumb bit: for example, R14 = 0x020A82CF maps to loc_020a82ce.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020a82a0)) goto loc_020a82a0;
                if (Recomp.TakePendingResume(0x020a82a8)) goto loc_020a82a8;
                if (Recomp.TakePendingResume(0x020a82b0)) goto loc_020a82b0;
                if (Recomp.TakePendingResume(0x020a82b8)) goto loc_020a82b8;
                if (Recomp.TakePendingResume(0x020a82c0)) goto loc_020a82c0;
                if (Recomp.TakePendingResume(0x020a82c8)) goto loc_020a82c8;
                if (Recomp.TakePendingResume(0x020a82ce)) goto loc_020a82ce;
                if (Recomp.TakePendingResume(0x020a82d4)) goto loc_020a82d4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8280, 9, true);
            Recomp.NoteBlock(ctx, 0x020A8284);
            // Scheduler events that are due are processed before the body once Cycles reaches
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A8284);
            /* push {r4, lr} */
            uint sp0 = ctx.R13;
            // R4 is stored at SP-8 and LR at SP-4, the same layout the pop at the end reads. SP is
            // lowered only after both stores.
            uint sp1 = sp0 - 8;
            Memory.Write32(sp1, ctx.R4);
            Memory.Write32(sp1 + 4, ctx.R14);
            // The cost of the two-word store is reduced by whatever SequentialSaving reports for a
            // sequential burst at that address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 2, true);
            ctx.R13 = sp0 - 8;
            /* mov r4, r0 */
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A82D8);
            ctx.R0 = 0x02109BC0u;
            ctx.R1 = Loads.Word(ctx.R4 + 0x4);
            // The first word is written before the indirect call below, which takes its table
            // address from this word.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0x2u;
            // 2 << 30 = 0x80000000, so the AND tests only bit 31 of the word at R4+4, and only Z
            // is changed.
            ctx.R0 <<= 30;
            {
                uint tmp = ctx.R0 & ctx.R1;
                ctx.Z = tmp == 0;
            }
            // When bit 31 is set, FUN_020ABB38 is skipped and only the branch cost is charged.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A82A0, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8280, 5, true);
                ctx.R0 = Loads.Word(ctx.R4 + 0x14);
                ctx.R1 = ctx.R4;
                // R0 is the word at R4+0x14 plus 0x44: for example, 0x02300010 becomes 0x02300054.
                // R1 is the object. The add sets all four flags.
                uint __flag_in = ctx.R0, __flag_imm = 0x44;
                uint __flag_r = __flag_in + __flag_imm;
                ctx.N = (int)__flag_r < 0; ctx.Z = __flag_r == 0;
                ctx.C = __flag_r < __flag_in;
                ctx.V = (int)((__flag_in ^ __flag_r) & (__flag_imm ^ __flag_r)) < 0;
                ctx.R0 = __flag_r;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38, true);
                // The return address carries bit 0 to mark Thumb. The active-call bracket uses the
                // same address without it.
                ctx.R14 = 0x020A82A1;
                Recomp.PushActiveCall(0x020A82A0); Funcs.FUN_020ABB38(ctx); Recomp.PopActiveCall();
                // If an unwind is in progress and this address is not accepted by TryResumeAt, the
                // method returns without running the remaining steps.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a82a0)) return;
            }
        loc_020a82a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A82A0, 4, true);
            {
                // The zero add copies R4 to R0. N and Z follow R4, and C and V are always false.
                uint __flag_in = ctx.R4, __flag_imm = 0;
                uint __flag_r = __flag_in + __flag_imm;
                ctx.N = (int)__flag_r < 0; ctx.Z = __flag_r == 0;
                ctx.C = __flag_r < __flag_in;
                ctx.V = (int)((__flag_in ^ __flag_r) & (__flag_imm ^ __flag_r)) < 0;
                ctx.R0 = __flag_r;
            }
            /* ldr r1, [r0] */
            /* ldr r1, [r1,#0x10] */
            ctx.R1 = Loads.Word(ctx.R0);
            // The call target is the word at offset 0x10 of the table addressed by the object's
            // first word. R0 still holds the object.
            ctx.R1 = Loads.Word(ctx.R1 + 0x10);
            uint jmp2967 = ctx.R1;
            ctx.R14 = 0x020a82a9;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmp2967, (jmp2967 & 1) != 0);
            ctx.R14 = 0x020a82a9;
            {
                // LookupFunc maps the guest address, Thumb bit included, to the method to run.
                // There is no PushActiveCall around this call.
                var __target = Recomp.LookupFunc(jmp2967);
                __target(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a82a8)) return;
        loc_020a82a8:
            /* add r0, r4, #0x44 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A82A0, 4, true);
            // The helpers receive pointers into the object in the order 0x44, 0x38, 0x2C, 0x20.
            // FUN_020A7FD0 handles both of the last two.
            ctx.R0 = ctx.R4;
            uint add2968lhs = ctx.R0;
            uint add2968rhs = 0x44;
            uint add2968res = add2968lhs + add2968rhs;
            ctx.N = (int)add2968res < 0;
            ctx.Z = add2968res == 0;
            ctx.C = add2968res < add2968lhs;
            ctx.V = (int)((add2968lhs ^ add2968res) & (add2968rhs ^ add2968res)) < 0;
            ctx.R0 = add2968res;
            /* bl #0x20A414C */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020a82b1;
            Recomp.PushActiveCall(0x020A82B0); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a82b0)) return;
        loc_020a82b0:
            /* add r0, r4, #0x38 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A82A0, 4, true);
            ctx.R0 = ctx.R4;
            uint add2969lhs = ctx.R0;
            uint add2969rhs = 0x38;
            uint add2969res = add2969lhs + add2969rhs;
            ctx.N = (int)add2969res < 0;
            ctx.Z = add2969res == 0;
            ctx.C = add2969res < add2969lhs;
            ctx.V = (int)((add2969lhs ^ add2969res) & (add2969rhs ^ add2969res)) < 0;
            ctx.R0 = add2969res;
            /* bl #0x20A4648 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4648, true);
            ctx.R14 = 0x020a82b9;
            Recomp.PushActiveCall(0x020A82B8); Funcs.FUN_020A4648(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a82b8)) return;
        loc_020a82b8:
            /* add r0, r4, #0x2c */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A82A0, 4, true);
            ctx.R0 = ctx.R4;
            uint add2970lhs = ctx.R0;
            uint add2970rhs = 0x2c;
            uint add2970res = add2970lhs + add2970rhs;
            ctx.N = (int)add2970res < 0;
            ctx.Z = add2970res == 0;
            ctx.C = add2970res < add2970lhs;
            ctx.V = (int)((add2970lhs ^ add2970res) & (add2970rhs ^ add2970res)) < 0;
            ctx.R0 = add2970res;
            /* bl #0x20A7FD0 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7FD0, true);
            ctx.R14 = 0x020a82c1;
            Recomp.PushActiveCall(0x020A82C0); Funcs.FUN_020A7FD0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a82c0)) return;
        loc_020a82c0:
            /* add r0, r4, #0x20 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A82C0, 4, true);
            ctx.R0 = ctx.R4;
            uint add2971lhs = ctx.R0;
            uint add2971rhs = 0x20;
            uint add2971res = add2971lhs + add2971rhs;
            ctx.N = (int)add2971res < 0;
            ctx.Z = add2971res == 0;
            ctx.C = add2971res < add2971lhs;
            ctx.V = (int)((add2971lhs ^ add2971res) & (add2971rhs ^ add2971res)) < 0;
            ctx.R0 = add2971res;
            /* bl #0x20A7FD0 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7FD0, true);
            ctx.R14 = 0x020a82c9;
            Recomp.PushActiveCall(0x020A82C8); Funcs.FUN_020A7FD0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a82c8)) return;
        loc_020a82c8:
            /* add r0, r4, #0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A82C0, 3, true);
            uint add2972lhs = ctx.R4;
            uint add2972rhs = 0;
            uint add2972res = add2972lhs + add2972rhs;
            ctx.N = (int)add2972res < 0;
            ctx.Z = add2972res == 0;
            ctx.C = add2972res < add2972lhs;
            ctx.V = (int)((add2972lhs ^ add2972res) & (add2972rhs ^ add2972res)) < 0;
            ctx.R0 = add2972res;
            /* bl #0x20A8E5C */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5C, true);
            ctx.R14 = 0x020a82cf;
            Recomp.PushActiveCall(0x020A82CE); Funcs.FUN_020A8E5C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a82ce)) return;
        loc_020a82ce:
            /* add r0, r4, #0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A82C0, 3, true);
            // After FUN_020A8E5C returns, the object is passed again, this time to FUN_0205799C,
            // which is the last call before the return.
            uint add2973lhs = ctx.R4;
            uint add2973rhs = 0;
            uint add2973res = add2973lhs + add2973rhs;
            ctx.N = (int)add2973res < 0;
            ctx.Z = add2973res == 0;
            ctx.C = add2973res < add2973lhs;
            ctx.V = (int)((add2973lhs ^ add2973res) & (add2973rhs ^ add2973res)) < 0;
            ctx.R0 = add2973res;
            /* bl #0x205799C */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020a82d5;
            Recomp.PushActiveCall(0x020A82D4); Funcs.FUN_0205799C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a82d4)) return;
        loc_020a82d4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A82C0, 2, true);
            {
                // R0 returns the incoming object pointer, with flags from a zero add.
                uint __flag_in = ctx.R4, __flag_imm = 0;
                uint __flag_r = __flag_in + __flag_imm;
                ctx.N = (int)__flag_r < 0; ctx.Z = __flag_r == 0;
                ctx.C = __flag_r < __flag_in;
                ctx.V = (int)((__flag_in ^ __flag_r) & (__flag_imm ^ __flag_r)) < 0;
                ctx.R0 = __flag_r;
            }
            /* pop {r4, pc} */
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            // The pop reads R4 and the return address back from the saved 8 bytes, then raises SP
            // by 8.
            ctx.R4 = Memory.Read32(popAddr);
            uint nextPc = Memory.Read32(popAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popSp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(nextPc, (nextPc & 1) != 0);
            // A return address that matches the entry LR means a normal return. Otherwise the
            // address is tried as a local label, then checked against this routine's range, and
            // otherwise passed to IndirectJump.
            if ((nextPc & ~1u) != savedLR)
            {
                switch (nextPc & ~1u)
                {
                    case 0x020a82a0: goto loc_020a82a0; 
                    case 0x020a82a8: goto loc_020a82a8; 
                }
                // The unsigned subtraction covers 0x020A8286 through 0x020A82DB. For example,
                // 0x020A82C0 gives 0x3A < 86 and throws, while 0x020A8284 wraps and goes on to the
                // indirect jump.
                if (((nextPc & ~1u) - 0x020a8286) < 86)
                    throw Recomp.JumpError(nameof(FUN_020A8284), 0x020a82d6, nextPc);
                // R14 is kept before IndirectJump, so that TailJump receives both it and the entry
                // LR.
                uint __tailSavedLR = ctx.R14;
                Recomp.IndirectJump(ctx, nextPc);
                Recomp.TailJump(ctx, __tailSavedLR, savedLR);
            }
            // CPSR bit 5 is the Thumb flag. Only that bit changes, and it is taken from bit 0 of
            // the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((nextPc & 1) << 5), 0xFF);
        }

    }
}
