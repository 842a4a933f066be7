using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All input arrives through ctx: R0 on entry decides whether the opening FUN_02071884 call
        /// and first loop run, R13 is the guest stack pointer the 424-byte frame is cut from, and
        /// R14 is the caller's return address. The remaining inputs are read from guest memory at
        /// the fixed blocks 0x0219c078 and 0x0219c0f8. Words +48 and +68 of the second block are
        /// written back, so later runs see the changed values.
        /// </summary>
        public static void FUN_020618B4(RecompContext ctx)
        {
            // Reported before the resume checks, so a resumed entry is noted as well as a fresh
            // one.
            NoteEntry(0x020618b4);

            // Bit 0 of the caller's R14 carries the Thumb state, so it is cleared here. The
            // epilogue compares the popped return address, also with bit 0 cleared, against this
            // value to recognise an ordinary return.
            uint retAddr = ctx.R14 & ~1u;
            // On re-entry with a pending resume, each label the method can stop at is offered to
            // TakePendingResume in address order, and control jumps straight to the first one
            // claimed, skipping the prologue. The resumed code reads its locals at fixed SP
            // offsets, so the guest frame at R13 must still hold what the earlier run stored
            // there. If none is claimed, execution falls through to a normal start.
            if (HasPendingResume) {
                if (TakePendingResume(0x020618d4)) goto resume_0x020618d4;
                if (TakePendingResume(0x020618ec)) goto resume_0x020618ec;
                if (TakePendingResume(0x020618f0)) goto resume_0x020618f0;
                if (TakePendingResume(0x020618f8)) goto resume_0x020618f8;
                if (TakePendingResume(0x020618fe)) goto resume_0x020618fe;
                if (TakePendingResume(0x0206190c)) goto resume_0x0206190c;
                if (TakePendingResume(0x0206190e)) goto resume_0x0206190e;
                if (TakePendingResume(0x02061912)) goto resume_0x02061912;
                if (TakePendingResume(0x0206191c)) goto resume_0x0206191c;
                if (TakePendingResume(0x02061922)) goto resume_0x02061922;
                if (TakePendingResume(0x02061958)) goto resume_0x02061958;
                if (TakePendingResume(0x0206197e)) goto resume_0x0206197e;
                if (TakePendingResume(0x020619b4)) goto resume_0x020619b4;
                if (TakePendingResume(0x020619be)) goto resume_0x020619be;
                if (TakePendingResume(0x020619cc)) goto resume_0x020619cc;
                if (TakePendingResume(0x020619d2)) goto resume_0x020619d2;
                if (TakePendingResume(0x020619d4)) goto resume_0x020619d4;
                if (TakePendingResume(0x02061a06)) goto resume_0x02061a06;
                if (TakePendingResume(0x02061a2a)) goto resume_0x02061a2a;
                if (TakePendingResume(0x02061a32)) goto resume_0x02061a32;
                if (TakePendingResume(0x02061a50)) goto resume_0x02061a50;
                if (TakePendingResume(0x02061a58)) goto resume_0x02061a58;
                if (TakePendingResume(0x02061a60)) goto resume_0x02061a60;
                if (TakePendingResume(0x02061a76)) goto resume_0x02061a76;
                if (TakePendingResume(0x02061a82)) goto resume_0x02061a82;
                if (TakePendingResume(0x02061a90)) goto resume_0x02061a90;
                if (TakePendingResume(0x02061aa6)) goto resume_0x02061aa6;
                if (TakePendingResume(0x02061aae)) goto resume_0x02061aae;
                if (TakePendingResume(0x02061ac4)) goto resume_0x02061ac4;
                if (TakePendingResume(0x02061ac6)) goto resume_0x02061ac6;
                if (TakePendingResume(0x02061ad0)) goto resume_0x02061ad0;
                if (TakePendingResume(0x02061af0)) goto resume_0x02061af0;
                if (TakePendingResume(0x02061afc)) goto resume_0x02061afc;
                if (TakePendingResume(0x02061b04)) goto resume_0x02061b04;
                if (TakePendingResume(0x02061b14)) goto resume_0x02061b14;
                if (TakePendingResume(0x02061b16)) goto resume_0x02061b16;
                if (TakePendingResume(0x02061b26)) goto resume_0x02061b26;
                if (TakePendingResume(0x02061b32)) goto resume_0x02061b32;
                if (TakePendingResume(0x02061b3a)) goto resume_0x02061b3a;
                if (TakePendingResume(0x02061b4a)) goto resume_0x02061b4a;
                if (TakePendingResume(0x02061b64)) goto resume_0x02061b64;
                if (TakePendingResume(0x02061b86)) goto resume_0x02061b86;
                if (TakePendingResume(0x02061b98)) goto resume_0x02061b98;
                if (TakePendingResume(0x02061b9a)) goto resume_0x02061b9a;
                if (TakePendingResume(0x02061ba0)) goto resume_0x02061ba0;
                if (TakePendingResume(0x02061bb6)) goto resume_0x02061bb6;
                if (TakePendingResume(0x02061bbc)) goto resume_0x02061bbc;
                if (TakePendingResume(0x02061bcc)) goto resume_0x02061bcc;
                if (TakePendingResume(0x02061bce)) goto resume_0x02061bce;
                if (TakePendingResume(0x02061bd4)) goto resume_0x02061bd4;
                if (TakePendingResume(0x02061bda)) goto resume_0x02061bda;
                if (TakePendingResume(0x02061be4)) goto resume_0x02061be4;
                if (TakePendingResume(0x02061c1c)) goto resume_0x02061c1c;
                if (TakePendingResume(0x02061c20)) goto resume_0x02061c20;
                if (TakePendingResume(0x02061c28)) goto resume_0x02061c28;
                if (TakePendingResume(0x02061c3c)) goto resume_0x02061c3c;
                if (TakePendingResume(0x02061c44)) goto resume_0x02061c44;
                if (TakePendingResume(0x02061c52)) goto resume_0x02061c52;
                if (TakePendingResume(0x02061c66)) goto resume_0x02061c66;
                if (TakePendingResume(0x02061c6e)) goto resume_0x02061c6e;
                if (TakePendingResume(0x02061c7a)) goto resume_0x02061c7a;
                if (TakePendingResume(0x02061ca2)) goto resume_0x02061ca2;
                if (TakePendingResume(0x02061caa)) goto resume_0x02061caa;
                if (TakePendingResume(0x02061cb6)) goto resume_0x02061cb6;
                if (TakePendingResume(0x02061cc6)) goto resume_0x02061cc6;
                if (TakePendingResume(0x02061cda)) goto resume_0x02061cda;
                if (TakePendingResume(0x02061ce6)) goto resume_0x02061ce6;
                if (TakePendingResume(0x02061ce8)) goto resume_0x02061ce8;
                if (TakePendingResume(0x02061cf2)) goto resume_0x02061cf2;
                if (TakePendingResume(0x02061d02)) goto resume_0x02061d02;
                if (TakePendingResume(0x02061d1a)) goto resume_0x02061d1a;
                if (TakePendingResume(0x02061d24)) goto resume_0x02061d24;
                if (TakePendingResume(0x02061d2e)) goto resume_0x02061d2e;
                if (TakePendingResume(0x02061d38)) goto resume_0x02061d38;
                if (TakePendingResume(0x02061d50)) goto resume_0x02061d50;
                if (TakePendingResume(0x02061d5a)) goto resume_0x02061d5a;
                if (TakePendingResume(0x02061d62)) goto resume_0x02061d62;
                if (TakePendingResume(0x02061d6c)) goto resume_0x02061d6c;
                if (TakePendingResume(0x02061d74)) goto resume_0x02061d74;
                if (TakePendingResume(0x02061d8a)) goto resume_0x02061d8a;
                if (TakePendingResume(0x02061d90)) goto resume_0x02061d90;
                if (TakePendingResume(0x02061da0)) goto resume_0x02061da0;
                if (TakePendingResume(0x02061da2)) goto resume_0x02061da2;
                if (TakePendingResume(0x02061da8)) goto resume_0x02061da8;
                if (TakePendingResume(0x02061dae)) goto resume_0x02061dae;
                if (TakePendingResume(0x02061db6)) goto resume_0x02061db6;
                if (TakePendingResume(0x02061dc2)) goto resume_0x02061dc2;
                if (TakePendingResume(0x02061dcc)) goto resume_0x02061dcc;
                if (TakePendingResume(0x02061de0)) goto resume_0x02061de0;
                if (TakePendingResume(0x02061de2)) goto resume_0x02061de2;
                if (TakePendingResume(0x02061dec)) goto resume_0x02061dec;
                if (TakePendingResume(0x02061e02)) goto resume_0x02061e02;
                if (TakePendingResume(0x02061e18)) goto resume_0x02061e18;
                if (TakePendingResume(0x02061e40)) goto resume_0x02061e40;
                if (TakePendingResume(0x02061e44)) goto resume_0x02061e44;
                if (TakePendingResume(0x02061e46)) goto resume_0x02061e46;
                if (TakePendingResume(0x02061e58)) goto resume_0x02061e58;
                if (TakePendingResume(0x02061e66)) goto resume_0x02061e66;
                if (TakePendingResume(0x02061e7e)) goto resume_0x02061e7e;
                if (TakePendingResume(0x02061e90)) goto resume_0x02061e90;
                if (TakePendingResume(0x02061e92)) goto resume_0x02061e92;
                if (TakePendingResume(0x02061e96)) goto resume_0x02061e96;
                if (TakePendingResume(0x02061ec0)) goto resume_0x02061ec0;
                if (TakePendingResume(0x02061ec8)) goto resume_0x02061ec8;
                if (TakePendingResume(0x02061ed6)) goto resume_0x02061ed6;
                if (TakePendingResume(0x02061ede)) goto resume_0x02061ede;
                if (TakePendingResume(0x02061ee4)) goto resume_0x02061ee4;
                if (TakePendingResume(0x02061ef2)) goto resume_0x02061ef2;
                if (TakePendingResume(0x02061ef4)) goto resume_0x02061ef4;
                if (TakePendingResume(0x02061efa)) goto resume_0x02061efa;
                if (TakePendingResume(0x02061efe)) goto resume_0x02061efe;
                if (TakePendingResume(0x02061f04)) goto resume_0x02061f04;
            }

            // The first argument of FetchCycles is a 32-byte-aligned window and the second counts
            // the 2-byte instructions fetched from it. Here the block runs from 0x020618b4 to
            // 0x020618be, giving 6 in the 0x020618a0 window, and from 0x020618c0 to 0x020618c4,
            // giving 3 in the next window. The same scheme is used for every charge below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618a0, 6, true) + CPUTiming.FetchCycles(0x020618c0, 3, true);
            // Noting the block and servicing due events before any register or memory change means
            // an event handler sees the guest state exactly as the caller left it.
            NoteBlock(ctx, 0x020618b4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020618b4);
            // The guest push stores R4, R5, R6, R7 and R14 at increasing addresses below the old
            // stack pointer. The epilogue reads them back from the same five offsets in the same
            // order, so the layout must stay in step with it.
            uint sp = ctx.R13;
            uint spStart = sp - 20u;
            Memory.Write32(spStart, ctx.R4);
            Memory.Write32(spStart + 4u, ctx.R5);
            Memory.Write32(spStart + 8u, ctx.R6);
            Memory.Write32(spStart + 12u, ctx.R7);
            Memory.Write32(spStart + 16u, ctx.R14);
            // The charge for the five consecutive stores is reduced by SequentialSaving, since
            // they go to adjacent words.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spStart, 5, true);
            // The frame is 20 bytes of saved registers plus 404 bytes of locals, 424 in all. Slots
            // used below include SP+0 for a stack-passed argument, SP+4 to SP+60 for scratch words
            // and results, SP+64 onward as the block addressed through R4, and four loop-state
            // blocks at SP+80, SP+156, SP+268 and SP+368. Each of these four is read at offsets 30
            // and 32.
            ctx.R13 = sp - 20u;
            ctx.R13 = ctx.R13 - 404u;
            ctx.R1 = 0u;
            ctx.R5 = 0u;
            // R4 and R6 are not reassigned again before the epilogue. R4 points at SP+64, whose
            // halfwords at +0 to +14 and +46 are used below. R6 holds 0x0219c078, whose words at
            // +64, +80 and +88 and halfword at +30 are read at several stages.
            ctx.R4 = ctx.R13 + 64u;
            // ReadWordCycles charges the literal-pool read from which the guest loads its 32-bit
            // constant. The C# then assigns the constant directly on the next line, and the same
            // pairing appears before every fixed address below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf0);
            ctx.R6 = 0x0219c078u;
            // SP+44 starts at 0 and is replaced only by the opening FUN_02071884 result on the R0
            // != 0 path. The 0x02061cda case reads it back and does nothing when it is still 0.
            Memory.Write32(ctx.R13 + 44u, ctx.R1);
            // The flag fields are set as a subtraction of 0 from R0 sets them, though only Z is
            // tested. With R0 == 0 the opening call and first loop are skipped and control goes
            // straight to the mode check at 0x02061912.
            uint lhs1 = ctx.R0;
            uint rhs1 = 0u;
            uint res1 = lhs1 - rhs1;
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0u;
            ctx.C = lhs1 >= rhs1;
            ctx.V = (int)((lhs1 ^ rhs1) & (lhs1 ^ res1)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061912, true);
                goto resume_0x02061912;
            }
            // Reached only when R0 != 0. R0 comes from word +88 of the R6 block and R1 from word
            // +32 of the 0x0219c0f8 block. R2 is the record 0x020e44f8 itself, unedited, and R3 is
            // 0x020e4850, entry 0 of the 12-byte table that the later call at 0x02061aa6 indexes
            // by mode.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618c0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R1 = 0x0219c0f8u;
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            ctx.R1 = Loads.Word(ctx.R1 + 32u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf8);
            ctx.R2 = 0x020e44f8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bfc);
            ctx.R3 = 0x020e4850u;
            // Each direct call follows one pattern. The branch is charged, R14 gets the return
            // address with bit 0 set so the callee returns in Thumb state, and the call is
            // bracketed by PushActiveCall/PopActiveCall. IsUnwinding is then checked: if an unwind
            // is in progress and TryResumeAt does not claim this address, the method returns at
            // once without running its epilogue, leaving SP and R4–R7 as they are.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02071884, true);
            ctx.R14 = 0x020618d5u;
            PushActiveCall(0x020618d4u);
            Funcs.FUN_02071884(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020618d4u)) { return; }
            // Resume labels sit right after each call, so a resumed run picks up with the callee's
            // results already in ctx. The fetch charge that follows is for the rest of the guest
            // block after the call.
            resume_0x020618d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618c0, 6, true) + CPUTiming.FetchCycles(0x020618e0, 6, true);
            // The opening result is kept at SP+44 for the first loop and the 0x02061cda case.
            // Writing 1 to [SP] supplies the fifth argument, which the ARM calling convention
            // passes on the stack; the same store precedes each FUN_020326DC call.
            Memory.Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R6 + 88u);
            // R7 is set to SP+368, the first loop-state block, and passed in R0. R1 is offset 164
            // of the object whose address is word +12 of the object at R6+88. R2 is 4102 and R3 is
            // copied from R5, which is 0 here, through an add of 0 that also sets the flags.
            ctx.R7 = ctx.R13 + 368u;
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061c00);
            ctx.R2 = 4102u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R1 + 164u;
            uint lhs2 = ctx.R5;
            uint rhs2 = 0u;
            uint res2 = lhs2 + rhs2;
            ctx.N = (int)res2 < 0;
            ctx.Z = res2 == 0u;
            ctx.C = res2 < lhs2;
            ctx.V = (int)((lhs2 ^ res2) & (rhs2 ^ res2)) < 0;
            ctx.R3 = res2;
            // A false second argument to JumpCycles marks an ARM-state target. The indirect calls
            // below pass bit 0 of the target address for this same parameter, which is how the
            // guest encodes Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020326dc, false);
            ctx.R14 = 0x020618edu;
            PushActiveCall(0x020618ecu);
            Funcs.FUN_020326DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020618ecu)) { return; }
            resume_0x020618ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618e0, 2, true);
            // R5 = 1 makes the loop test at 0x0206190e depend on the done bit on the first pass.
            // The jump enters at the step's result check rather than the body, so a state block
            // that is already finished runs no iterations.
            ctx.R5 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020618fe, true);
            goto resume_0x020618fe;
            // Loop body of the first stage: FUN_020BE85C receives the saved opening result from
            // SP+44 and the word at SP+400, which is offset 32 of the state block at SP+368. The
            // block is then stepped with FUN_02032774.
            resume_0x020618f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618e0, 4, true);
            // Polling here as well as at entry lets events that fall due during a long loop run on
            // each pass instead of after the loop ends.
            NoteBlock(ctx, 0x020618f0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020618f0);
            ctx.R0 = Loads.Word(ctx.R13 + 44u);
            ctx.R1 = Loads.Word(ctx.R13 + 400u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020be85c, true);
            ctx.R14 = 0x020618f9u;
            PushActiveCall(0x020618f8u);
            Funcs.FUN_020BE85C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020618f8u)) { return; }
            resume_0x020618f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618e0, 3, true);
            // An add of 0 copies R7, the SP+368 block address, into R0 with flags set, as the
            // guest move does. The flags are then replaced by the next test.
            uint lhs3 = ctx.R7;
            uint rhs3 = 0u;
            uint res3 = lhs3 + rhs3;
            ctx.N = (int)res3 < 0;
            ctx.Z = res3 == 0u;
            ctx.C = res3 < lhs3;
            ctx.V = (int)((lhs3 ^ res3) & (rhs3 ^ res3)) < 0;
            ctx.R0 = res3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032774, false);
            ctx.R14 = 0x020618ffu;
            PushActiveCall(0x020618feu);
            Funcs.FUN_02032774(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020618feu)) { return; }
            // Shifting left 31 and then right 31 keeps only bit 0 of the halfword at offset 30 of
            // the state block. A set bit gives R0 = 0 and ends the loop; a clear bit gives R0 =
            // R5. For example, 0x0003 has bit 0 set, so the loop exits; 0x0002 gives R0 = R5 = 1
            // and another pass.
            resume_0x020618fe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618e0, 1, true) + CPUTiming.FetchCycles(0x02061900, 4, true);
            ctx.R0 = Loads.Halfword(ctx.R7 + 30u);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            uint res4 = ctx.R0 - 1u;
            ctx.Z = res4 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206190c, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061900, 2, true);
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206190e, true);
                goto resume_0x0206190e;
            }
            // The two branches join here with R0 holding 0 or R5, and the compare below reads only
            // that 0/1-style value.
            resume_0x0206190c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061900, 1, true);
            ctx.R0 = 0u;
            resume_0x0206190e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061900, 2, true);
            uint lhs5 = ctx.R0;
            uint rhs5 = 0u;
            uint res5 = lhs5 - rhs5;
            ctx.N = (int)res5 < 0;
            ctx.Z = res5 == 0u;
            ctx.C = lhs5 >= rhs5;
            ctx.V = (int)((lhs5 ^ rhs5) & (lhs5 ^ res5)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020618f0, true);
                goto resume_0x020618f0;
            }
            // Both entry paths meet here. The word at 0x0219c0f8+48 acts as the mode for the
            // middle stage. Zero jumps to 0x02061bda, skipping everything up to there, including
            // the final store of 0 to that word.
            resume_0x02061912:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061900, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R0 = 0x0219c0f8u;
            ctx.R0 = Loads.Word(ctx.R0 + 48u);
            uint lhs6 = ctx.R0;
            uint rhs6 = 0u;
            uint res6 = lhs6 - rhs6;
            ctx.N = (int)res6 < 0;
            ctx.Z = res6 == 0u;
            ctx.C = lhs6 >= rhs6;
            ctx.V = (int)((lhs6 ^ rhs6) & (lhs6 ^ res6)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206191c, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061900, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bda, true);
                goto resume_0x02061bda;
            }
            // Copies four halfwords (8 bytes) from 0x020e44f8 to SP+72, one per pass, with R1
            // counting 4 down to 0. The copy spans SP+72 to SP+79, so the later edits at R4+12 and
            // R4+14 (SP+76 and SP+78) change this copy and leave the source at 0x020e44f8
            // untouched.
            resume_0x0206191c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061900, 2, true) + CPUTiming.FetchCycles(0x02061920, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf8);
            ctx.R3 = 0x020e44f8u;
            ctx.R2 = ctx.R13 + 72u;
            ctx.R1 = 4u;
            resume_0x02061922:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061920, 6, true);
            NoteBlock(ctx, 0x02061922);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02061922);
            // R3 and R2 advance by 2 each pass; the loop runs while the decremented count is
            // nonzero, so 4 passes copy offsets 0, 2, 4 and 6.
            ctx.R0 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 2u;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2u;
            uint res7 = ctx.R1 - 1u;
            ctx.Z = res7 == 0u;
            ctx.R1 = res7;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061922, true);
                goto resume_0x02061922;
            }
            // SP+32 will hold a bit mask of slot numbers 0–24, and SP+36 a value later stored into
            // each object found. Both start at 0, so mode cases that do not set them pass 0 on.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061920, 8, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R0 = 0x0219c0f8u;
            // The mode is reloaded into R7, which later feeds the FUN_0200FBC4 argument at
            // 0x02061a60 unless a case overwrites it. C set with Z clear is an unsigned
            // greater-than, so values above 6 (0xFFFFFFFF included) skip the table and all flag
            // edits and go on to 0x02061a60.
            ctx.R7 = Loads.Word(ctx.R0 + 48u);
            uint lhs8 = ctx.R7;
            uint rhs8 = 6u;
            uint res8 = lhs8 - rhs8;
            ctx.Z = res8 == 0u;
            ctx.C = lhs8 >= rhs8;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020619d2, true);
                goto resume_0x020619d2;
            }
            // Thumb table branch: the entry is the halfword at 0x02061944 + 2*R7 + 6,
            // sign-extended by the shift pair, and the target is 0x0206194c plus that entry. For
            // R7 = 3 the entry is read from 0x02061950. The matching below recognises seven case
            // labels.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061920, 1, true) + CPUTiming.FetchCycles(0x02061940, 5, true);
            ctx.R0 = ctx.R7 + ctx.R7;
            ctx.R0 = ctx.R0 + 0x02061944u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint jumpTarget1 = 0x0206194cu + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget1, true);
            // Bit 0 is cleared before matching because Thumb branch targets carry it; the nested
            // ranges only split the switch into smaller ones.
            uint tableAddr1 = jumpTarget1 & ~1u;
            if (tableAddr1 <= 0x020619d4u)
            {
                switch (tableAddr1)
                {
                    case 0x02061958: goto resume_0x02061958;
                    case 0x0206197e: goto resume_0x0206197e;
                    case 0x020619d4: goto resume_0x020619d4;
                }
            }
            else if (tableAddr1 <= 0x02061a2au)
            {
                switch (tableAddr1)
                {
                    case 0x02061a06: goto resume_0x02061a06;
                    case 0x02061a2a: goto resume_0x02061a2a;
                }
            }
            else
            {
                switch (tableAddr1)
                {
                    case 0x02061a32: goto resume_0x02061a32;
                    case 0x02061a60: goto resume_0x02061a60;
                }
            }
            // A computed target matching none of the labels raises SwitchError with the address of
            // the table branch and the target.
            throw SwitchError("FUN_020618B4", 0x02061948u, jumpTarget1);
            // Case: clears bit 2, forces bit 0 to 1, clears bit 5 and sets bit 6 of the halfword
            // at R4+14, then joins 0x02061a58, which sets bit 7. Each step re-reads the halfword,
            // so it sees the previous store. For example, 0x0024 becomes 0x0020, 0x0021, 0x0001,
            // 0x0041 and finally 0x00C1.
            resume_0x02061958:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061940, 4, true) + CPUTiming.FetchCycles(0x02061960, 15, true);
            NoteBlock(ctx, 0x02061958);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02061958);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 4u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 32u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 64u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061a58, true);
            goto resume_0x02061a58;
            // Case: stores 33775 at R4+12, sets bits 2, 0, 5 and 6 of the halfword at R4+14,
            // clears bit 7, and sets SP+36 to 131. R5 is loaded from SP+32, which was just zeroed,
            // so the scan below starts at slot 0.
            resume_0x0206197e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061960, 1, true) + CPUTiming.FetchCycles(0x02061980, 16, true) + CPUTiming.FetchCycles(0x020619a0, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061c04);
            ctx.R0 = 33775u;
            ctx.R5 = Loads.Word(ctx.R13 + 32u);
            Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 4u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 32u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 64u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 128u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);
            ctx.R0 = 131u;
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // Slot scan: for each R5, FUN_020C9E64 is called with R0 = 988 (247 << 2) and R1 = R5,
            // and a nonzero result sets bit R5 of the mask at SP+32. For example, if only slots 1
            // and 4 answer nonzero, the mask ends as 0x12.
            resume_0x020619b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020619a0, 5, true);
            NoteBlock(ctx, 0x020619b4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020619b4);
            ctx.R0 = 247u;
            ctx.R0 = ctx.R0 << 2;
            uint lhs9 = ctx.R5;
            uint rhs9 = 0u;
            uint res9 = lhs9 + rhs9;
            ctx.N = (int)res9 < 0;
            ctx.Z = res9 == 0u;
            ctx.C = res9 < lhs9;
            ctx.V = (int)((lhs9 ^ res9) & (rhs9 ^ res9)) < 0;
            ctx.R1 = res9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
            ctx.R14 = 0x020619bfu;
            PushActiveCall(0x020619beu);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020619beu)) { return; }
            resume_0x020619be:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020619a0, 1, true) + CPUTiming.FetchCycles(0x020619c0, 1, true);
            // A zero result from FUN_020C9E64 leaves the mask unchanged for this slot.
            uint lhs10 = ctx.R0;
            uint rhs10 = 0u;
            uint res10 = lhs10 - rhs10;
            ctx.Z = res10 == 0u;
            ctx.C = lhs10 >= rhs10;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020619cc, true);
            } else {
                // The shift amount is the low byte of R5, as for a shift by register, so with R5
                // in 0–24 this gives 1 << R5. This path is charged one extra cycle.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020619c0, 5, true);
                ctx.R1 = 1u;
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R5 & 255u);
                ctx.R0 = Loads.Word(ctx.R13 + 32u);
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R13 + 32u, ctx.R0);
            }
            // R5 is incremented before the compare. N != V is signed less-than: R5 = 24 gives 24 −
            // 25 = −1 and loops once more, while R5 = 25 gives 0 and exits, so slots 0 to 24 are
            // each asked once.
            resume_0x020619cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020619c0, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            uint lhs11 = ctx.R5;
            uint rhs11 = 25u;
            uint res11 = lhs11 - rhs11;
            ctx.N = (int)res11 < 0;
            ctx.V = (int)((lhs11 ^ rhs11) & (lhs11 ^ res11)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020619b4, true);
                goto resume_0x020619b4;
            }
            // This is the shared exit of the scan and the target for mode values above 6; both go
            // on to 0x02061a60.
            resume_0x020619d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020619c0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061a60, true);
            goto resume_0x02061a60;
            // Case: sets bits 2, 0, 5, 6 and 7 of the halfword at R4+14 and sets SP+36 to 131. It
            // leaves R4+12 and the mask at SP+32 as they were.
            resume_0x020619d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020619c0, 6, true) + CPUTiming.FetchCycles(0x020619e0, 16, true) + CPUTiming.FetchCycles(0x02061a00, 3, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 4u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 32u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 64u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 128u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R0 = 131u;
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061a60, true);
            goto resume_0x02061a60;
            // Case: stores 33280 (130 << 8) at R4+12, clears bit 2, forces bit 0 and sets bit 5.
            // It then joins 0x02061a50, which clears bit 6, and falls into 0x02061a58, which sets
            // bit 7.
            resume_0x02061a06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a00, 13, true) + CPUTiming.FetchCycles(0x02061a20, 5, true);
            ctx.R0 = 130u;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 4u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 32u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061a50, true);
            goto resume_0x02061a50;
            // Case: stores the same 33280 at R4+12, then runs the bit edits of the 0x02061958
            // case.
            resume_0x02061a2a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a20, 4, true);
            ctx.R0 = 130u;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061958, true);
            goto resume_0x02061958;
            // Case: clears bit 2, forces bit 0 and clears bit 5, then falls into clearing bit 6
            // and setting bit 7. R7 is set to 1 here, so a FUN_0200FBC4 call at 0x02061a60 gets 5
            // instead of the mode value plus 4.
            resume_0x02061a32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a20, 7, true) + CPUTiming.FetchCycles(0x02061a40, 8, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 4u;
            ctx.R7 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R7;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 32u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);
            // Join point: clears bit 6 of the halfword at R4+14, then falls into 0x02061a58.
            resume_0x02061a50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a40, 4, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 64u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);
            // Join point reached by several cases: sets bit 7 of the halfword at R4+14.
            resume_0x02061a58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a40, 4, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = 128u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
            // Word +68 of the 0x0219c0f8 block is copied to SP+48. When it is nonzero, the next
            // two calls and the FUN_020339F4 call are skipped. When it is zero, FUN_0200FBC4 is
            // called with the buffer at SP+304, the address 0x020ffbcd and R7 + 4; for mode 3 that
            // is 7.
            resume_0x02061a60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a60, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R0 = 0x0219c0f8u;
            ctx.R0 = Loads.Word(ctx.R0 + 68u);
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            uint res12 = ctx.R0;
            ctx.Z = res12 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061a90, true);
                goto resume_0x02061a90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a60, 6, true);
            // R5 temporarily holds the SP+304 buffer address so it can be passed again to
            // FUN_0202E420 after the first call.
            ctx.R5 = ctx.R13 + 304u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061c08);
            ctx.R1 = 0x020ffbcdu;
            ctx.R0 = ctx.R5;
            uint lhs13 = ctx.R7;
            uint rhs13 = 4u;
            uint res13 = lhs13 + rhs13;
            ctx.N = (int)res13 < 0;
            ctx.Z = res13 == 0u;
            ctx.C = res13 < lhs13;
            ctx.V = (int)((lhs13 ^ res13) & (rhs13 ^ res13)) < 0;
            ctx.R2 = res13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4, true);
            ctx.R14 = 0x02061a77u;
            PushActiveCall(0x02061a76u);
            Funcs.FUN_0200FBC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061a76u)) { return; }
            resume_0x02061a76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a60, 5, true) + CPUTiming.FetchCycles(0x02061a80, 1, true);
            // FUN_0202E420 gets the SP+304 buffer, word +80 of the R6 block, and 0 in both R2 and
            // R3.
            ctx.R1 = Loads.Word(ctx.R6 + 80u);
            uint lhs14 = ctx.R5;
            uint rhs14 = 0u;
            uint res14 = lhs14 + rhs14;
            ctx.C = res14 < lhs14;
            ctx.V = (int)((lhs14 ^ res14) & (rhs14 ^ res14)) < 0;
            ctx.R0 = res14;
            ctx.R2 = 0u;
            uint zero15 = 0u;
            ctx.N = (int)zero15 < 0;
            ctx.Z = zero15 == 0u;
            ctx.R3 = zero15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e420, true);
            ctx.R14 = 0x02061a83u;
            PushActiveCall(0x02061a82u);
            Funcs.FUN_0202E420(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061a82u)) { return; }
            resume_0x02061a82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a80, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R1 = 0x0219c0f8u;
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            Memory.Write32(ctx.R1 + 68u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6 + 80u);
            uint zero16 = 0u;
            ctx.N = (int)zero16 < 0;
            ctx.Z = zero16 == 0u;
            ctx.R1 = zero16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339f4, true);
            ctx.R14 = 0x02061a91u;
            PushActiveCall(0x02061a90u);
            Funcs.FUN_020339F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061a90u)) { return; }
            // The mode is reloaded from 0x0219c0f8+48 rather than taken from R7, so the 0x02061a32
            // case's R7 = 1 does not affect it. R3 = 0x020e4850 + mode * 12, so mode 2 selects
            // 0x020e4868. FUN_02071884 gets word +88 of R6, the SP+48 value, and the edited copy
            // at SP+72 instead of the original record.
            resume_0x02061a90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061a80, 8, true) + CPUTiming.FetchCycles(0x02061aa0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R3 = 0x0219c0f8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bfc);
            ctx.R7 = 0x020e4850u;
            ctx.R5 = Loads.Word(ctx.R3 + 48u);
            ctx.R3 = 12u;
            uint product17 = ctx.R5 * ctx.R3;
            ctx.R3 = product17;
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            ctx.R1 = Loads.Word(ctx.R13 + 48u);
            ctx.R2 = ctx.R13 + 72u;
            uint lhs18 = ctx.R7;
            uint rhs18 = ctx.R3;
            uint res18 = lhs18 + rhs18;
            ctx.N = (int)res18 < 0;
            ctx.Z = res18 == 0u;
            ctx.C = res18 < lhs18;
            ctx.V = (int)((lhs18 ^ res18) & (rhs18 ^ res18)) < 0;
            ctx.R3 = res18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02071884, true);
            ctx.R14 = 0x02061aa7u;
            PushActiveCall(0x02061aa6u);
            Funcs.FUN_02071884(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061aa6u)) { return; }
            // The FUN_02071884 result is kept at SP+40 for the loop below. FUN_0202F410 then gets
            // the SP+48 value after FUN_02071884 has used it.
            resume_0x02061aa6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061aa0, 4, true);
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f410, true);
            ctx.R14 = 0x02061aafu;
            PushActiveCall(0x02061aaeu);
            Funcs.FUN_0202F410(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061aaeu)) { return; }
            // Prepares the second loop-state block at SP+268, with [SP] = 1, R1 = offset 164 of
            // the R6+88 object's +12 object, and R3 = 0.
            resume_0x02061aae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061aa0, 9, true) + CPUTiming.FetchCycles(0x02061ac0, 2, true);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R6 + 88u);
            ctx.R2 = 66u;
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            ctx.R0 = ctx.R13 + 268u;
            uint lhs19 = ctx.R1;
            uint rhs19 = 164u;
            uint res19 = lhs19 + rhs19;
            ctx.V = (int)((lhs19 ^ res19) & (rhs19 ^ res19)) < 0;
            ctx.R1 = res19;
            // R2 = 66 << 6 = 4224. C takes bit 26 of 66, the last bit shifted out, which is 0,
            // matching the guest shift.
            uint shifted19 = ctx.R2 << 6;
            ctx.C = (ctx.R2 & 67108864u) != 0u;
            ctx.R2 = shifted19;
            uint zero19 = 0u;
            ctx.N = (int)zero19 < 0;
            ctx.Z = zero19 == 0u;
            ctx.R3 = zero19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020326dc, false);
            ctx.R14 = 0x02061ac5u;
            PushActiveCall(0x02061ac4u);
            Funcs.FUN_020326DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061ac4u)) { return; }
            // Enters the loop at its done-bit test, so an already-finished block at SP+268 runs no
            // iterations.
            resume_0x02061ac4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ac0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bbc, true);
            goto resume_0x02061bbc;
            // Loop body of the middle stage: R5 takes offset 32 of the state block (SP+300) and,
            // with the SP+40 result, goes to FUN_020BE85C.
            resume_0x02061ac6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ac0, 5, true);
            NoteBlock(ctx, 0x02061ac6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02061ac6);
            ctx.R5 = Loads.Word(ctx.R13 + 300u);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            uint lhs20 = ctx.R5;
            uint rhs20 = 0u;
            uint res20 = lhs20 + rhs20;
            ctx.N = (int)res20 < 0;
            ctx.Z = res20 == 0u;
            ctx.C = res20 < lhs20;
            ctx.V = (int)((lhs20 ^ res20) & (rhs20 ^ res20)) < 0;
            ctx.R1 = res20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020be85c, true);
            ctx.R14 = 0x02061ad1u;
            PushActiveCall(0x02061ad0u);
            Funcs.FUN_020BE85C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061ad0u)) { return; }
            resume_0x02061ad0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ac0, 8, true) + CPUTiming.FetchCycles(0x02061ae0, 1, true);
            // The returned object is kept in R7 for the rest of the pass. Its halfword at offset
            // 108 receives SP+36, which is 131 after the 0x0206197e or 0x020619d4 case and 0
            // otherwise.
            ctx.R7 = ctx.R0;
            ctx.R1 = ctx.R7;
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            ctx.R1 = ctx.R1 + 108u;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // Modes other than 2 go to 0x02061ba0. In mode 2, when the word at R7+104 is nonzero,
            // 3809 is stored at offsets 32 and 40 of the object it points to; these offsets come
            // from the pointer plus 20, then +12 and +20.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R0 = 0x0219c0f8u;
            ctx.R0 = Loads.Word(ctx.R0 + 48u);
            uint res21 = ctx.R0 - 2u;
            ctx.Z = res21 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ba0, true);
                goto resume_0x02061ba0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ae0, 3, true);
            ctx.R1 = Loads.Word(ctx.R7 + 104u);
            uint res22 = ctx.R1;
            ctx.Z = res22 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061af0, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ae0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061c0c);
                ctx.R0 = 3809u;
                ctx.R1 = ctx.R1 + 20u;
                Memory.Write32(ctx.R1 + 12u, ctx.R0);
                Memory.Write32(ctx.R1 + 20u, ctx.R0);
            }
            // FUN_020C9E64 is called with R0 = 988 and R1 = the first halfword at R5 plus 24; a
            // halfword of 3 gives 27. A zero answer skips the slot search, and a nonzero one
            // starts it at slot 0.
            resume_0x02061af0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ae0, 6, true);
            ctx.R1 = Loads.Halfword(ctx.R5);
            ctx.R0 = 247u;
            ctx.R0 = ctx.R0 << 2;
            uint lhs23 = ctx.R1;
            uint rhs23 = 24u;
            uint res23 = lhs23 + rhs23;
            ctx.N = (int)res23 < 0;
            ctx.Z = res23 == 0u;
            ctx.C = res23 < lhs23;
            ctx.V = (int)((lhs23 ^ res23) & (rhs23 ^ res23)) < 0;
            ctx.R1 = res23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
            ctx.R14 = 0x02061afdu;
            PushActiveCall(0x02061afcu);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061afcu)) { return; }
            resume_0x02061afc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ae0, 2, true);
            uint lhs24 = ctx.R0;
            uint rhs24 = 0u;
            uint res24 = lhs24 - rhs24;
            ctx.N = (int)res24 < 0;
            ctx.Z = res24 == 0u;
            ctx.C = lhs24 >= rhs24;
            ctx.V = (int)((lhs24 ^ rhs24) & (lhs24 ^ res24)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bb6, true);
                goto resume_0x02061bb6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b00, 2, true);
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061b9a, true);
            goto resume_0x02061b9a;
            // Slot search: the single-bit value 1 << R5 is saved at SP+16 for clearing later and
            // tested against the mask at SP+32. For example, mask 0x12 with R5 = 4 gives 0x10 &
            // 0x12 = 0x10, so slot 4 is tried, while R5 = 0 finds bit 0 clear and moves on.
            resume_0x02061b04:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02061b00, 6, true);
            NoteBlock(ctx, 0x02061b04);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02061b04);
            ctx.R0 = 1u;
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R5 & 255u);
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            uint res25 = ctx.R0 & ctx.R1;
            ctx.Z = res25 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061b14, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b00, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061b16, true);
                goto resume_0x02061b16;
            }
            resume_0x02061b14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b00, 1, true);
            ctx.R0 = 0u;
            // R0 is 1 when the bit is set and 0 otherwise; a 0 moves on to the next slot.
            resume_0x02061b16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b00, 2, true);
            uint lhs26 = ctx.R0;
            uint rhs26 = 0u;
            uint res26 = lhs26 - rhs26;
            ctx.Z = res26 == 0u;
            ctx.C = lhs26 >= rhs26;
            ctx.V = (int)((lhs26 ^ rhs26) & (lhs26 ^ res26)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061b98, true);
                goto resume_0x02061b98;
            }
            // R0 is the object at word +88 of 0x0219c078, which is the same block R6 points to.
            // Its first word is a table address, and the function pointer at table offset 72 is
            // called with R1 = 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b00, 3, true) + CPUTiming.FetchCycles(0x02061b20, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf0);
            ctx.R0 = 0x0219c078u;
            uint zero27 = 0u;
            ctx.N = (int)zero27 < 0;
            ctx.Z = zero27 == 0u;
            ctx.R1 = zero27;
            ctx.R0 = Loads.Word(ctx.R0 + 88u);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 72u);
            // The target is resolved at run time through LookupFunc. Unlike the direct calls, it
            // is not bracketed by PushActiveCall/PopActiveCall. R14 is written twice with the same
            // return address, once on each side of the cycle charge.
            uint callTarget27 = ctx.R2;
            ctx.R14 = 0x02061b27u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget27, (callTarget27 & 1u) != 0u);
            ctx.R14 = 0x02061b27u;
            LookupFunc(callTarget27).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061b26u)) { return; }
            // The returned object is kept at SP+52. FUN_0200FBC4 then gets the buffer at SP+204,
            // the address 0x020ffbde and the slot number plus one, so slot 0 passes 1 and slot 24
            // passes 25.
            resume_0x02061b26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b20, 6, true);
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061c10);
            ctx.R1 = 0x020ffbdeu;
            ctx.R0 = ctx.R13 + 204u;
            uint lhs28 = ctx.R5;
            uint rhs28 = 1u;
            uint res28 = lhs28 + rhs28;
            ctx.N = (int)res28 < 0;
            ctx.Z = res28 == 0u;
            ctx.C = res28 < lhs28;
            ctx.V = (int)((lhs28 ^ res28) & (rhs28 ^ res28)) < 0;
            ctx.R2 = res28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4, true);
            ctx.R14 = 0x02061b33u;
            PushActiveCall(0x02061b32u);
            Funcs.FUN_0200FBC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061b32u)) { return; }
            // FUN_02030AB4 gets the SP+52 object and the SP+204 buffer.
            resume_0x02061b32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b20, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            ctx.R1 = ctx.R13 + 204u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030ab4, true);
            ctx.R14 = 0x02061b3bu;
            PushActiveCall(0x02061b3au);
            Funcs.FUN_02030AB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061b3au)) { return; }
            resume_0x02061b3a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b20, 3, true) + CPUTiming.FetchCycles(0x02061b40, 2, true);
            // R0 becomes 0xFFFFFFFF (NOT of 0). A result equal to it makes the Z test true and
            // skips the slot.
            ctx.R1 = ctx.R0;
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint lhs29 = ctx.R1;
            uint rhs29 = ctx.R0;
            uint res29 = lhs29 - rhs29;
            ctx.N = (int)res29 < 0;
            ctx.Z = res29 == 0u;
            ctx.C = lhs29 >= rhs29;
            ctx.V = (int)((lhs29 ^ rhs29) & (lhs29 ^ res29)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061b98, true);
                goto resume_0x02061b98;
            }
            // FUN_020308D4 gets the SP+52 object again, and a zero result skips the slot. The
            // result is used below as the address of a record.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b40, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308d4, true);
            ctx.R14 = 0x02061b4bu;
            PushActiveCall(0x02061b4au);
            Funcs.FUN_020308D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061b4au)) { return; }
            resume_0x02061b4a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b40, 2, true);
            uint res30 = ctx.R0;
            ctx.Z = res30 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061b98, true);
                goto resume_0x02061b98;
            }
            // Copies the words at offsets 36, 40 and 44 of that record to SP+192, SP+196 and
            // SP+200. Their address is passed in R1, with R7's object in R0, to the function at
            // offset 24 of the table whose address is R7's first word.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b40, 9, true) + CPUTiming.FetchCycles(0x02061b60, 2, true);
            ctx.R1 = Loads.Word(ctx.R0 + 36u);
            Memory.Write32(ctx.R13 + 192u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 40u);
            Memory.Write32(ctx.R13 + 196u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 44u);
            ctx.R1 = ctx.R13 + 192u;
            Memory.Write32(ctx.R13 + 200u, ctx.R0);
            uint lhs31 = ctx.R7;
            uint rhs31 = 0u;
            uint res31 = lhs31 + rhs31;
            ctx.N = (int)res31 < 0;
            ctx.Z = res31 == 0u;
            ctx.C = res31 < lhs31;
            ctx.V = (int)((lhs31 ^ res31) & (rhs31 ^ res31)) < 0;
            ctx.R0 = res31;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 24u);
            uint callTarget31 = ctx.R2;
            ctx.R14 = 0x02061b65u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget31, (callTarget31 & 1u) != 0u);
            ctx.R14 = 0x02061b65u;
            LookupFunc(callTarget31).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061b64u)) { return; }
            // Clears this slot's bit in the mask: SP+32 &= ~SP+16. For example, mask 0x12 at slot
            // 4 becomes 0x02.
            resume_0x02061b64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b60, 14, true) + CPUTiming.FetchCycles(0x02061b80, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R1 = ~ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // Arguments for FUN_0203134C: [SP] = SP+200 word, R0 = word +12 of the object at
            // 0x0219c078+88, R1 = the word at R7+104, R2 = SP+192 word, and R3 = SP+196 word plus
            // the word at R7+96. For example, 10 and 6 give 16.
            ctx.R0 = Loads.Word(ctx.R13 + 200u);
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf0);
            ctx.R0 = 0x0219c078u;
            ctx.R5 = Loads.Word(ctx.R13 + 196u);
            ctx.R0 = Loads.Word(ctx.R0 + 88u);
            ctx.R3 = Loads.Word(ctx.R7 + 96u);
            ctx.R0 = Loads.Word(ctx.R0 + 12u);
            ctx.R1 = Loads.Word(ctx.R7 + 104u);
            ctx.R2 = Loads.Word(ctx.R13 + 192u);
            uint lhs32 = ctx.R5;
            uint rhs32 = ctx.R3;
            uint res32 = lhs32 + rhs32;
            ctx.N = (int)res32 < 0;
            ctx.Z = res32 == 0u;
            ctx.C = res32 < lhs32;
            ctx.V = (int)((lhs32 ^ res32) & (rhs32 ^ res32)) < 0;
            ctx.R3 = res32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203134c, false);
            ctx.R14 = 0x02061b87u;
            PushActiveCall(0x02061b86u);
            Funcs.FUN_0203134C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061b86u)) { return; }
            // Rewrites the word at offset 16 of the R7+104 object. 4288675839 is 0xFF9FFFFF, which
            // clears bits 21 and 22, and 1 << 22 then sets bit 22; for example, 0x00600000 becomes
            // 0x00400000. The flags come from the final OR. The search then leaves for 0x02061bb6,
            // so at most one slot is handled per object.
            resume_0x02061b86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b80, 9, true);
            ctx.R0 = Loads.Word(ctx.R7 + 104u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061c14);
            ctx.R1 = 4288675839u;
            ctx.R2 = Loads.Word(ctx.R0 + 16u);
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = 1u;
            uint shifted33 = ctx.R1 << 22;
            ctx.C = (ctx.R1 & 1024u) != 0u;
            ctx.R1 = shifted33;
            uint res33 = ctx.R1 | ctx.R2;
            ctx.N = (int)res33 < 0;
            ctx.Z = res33 == 0u;
            ctx.R1 = res33;
            Memory.Write32(ctx.R0 + 16u, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bb6, true);
            goto resume_0x02061bb6;
            // Next slot: R5 is incremented, and the signed less-than test below ends the search
            // after slot 24.
            resume_0x02061b98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b80, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            resume_0x02061b9a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b80, 2, true);
            uint lhs34 = ctx.R5;
            uint rhs34 = 25u;
            uint res34 = lhs34 - rhs34;
            ctx.N = (int)res34 < 0;
            ctx.Z = res34 == 0u;
            ctx.C = lhs34 >= rhs34;
            ctx.V = (int)((lhs34 ^ rhs34) & (lhs34 ^ res34)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061b04, true);
                goto resume_0x02061b04;
            }
            // All 25 slots were passed over without handling one.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061b80, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bb6, true);
            goto resume_0x02061bb6;
            // R0 still holds the mode from 0x0219c0f8+48. Only mode 4 acts here, and only when the
            // word at R7+104 is nonzero. The word at offset 40 of that object, reached as the
            // pointer plus 20 and then +20, gets 2048 (2 << 10) added; for example, 3000 becomes
            // 5048.
            resume_0x02061ba0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ba0, 2, true);
            uint lhs35 = ctx.R0;
            uint rhs35 = 4u;
            uint res35 = lhs35 - rhs35;
            ctx.N = (int)res35 < 0;
            ctx.Z = res35 == 0u;
            ctx.C = lhs35 >= rhs35;
            ctx.V = (int)((lhs35 ^ rhs35) & (lhs35 ^ res35)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bb6, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ba0, 3, true);
                ctx.R2 = Loads.Word(ctx.R7 + 104u);
                uint lhs36 = ctx.R2;
                uint rhs36 = 0u;
                uint res36 = lhs36 - rhs36;
                ctx.N = (int)res36 < 0;
                ctx.Z = res36 == 0u;
                ctx.C = lhs36 >= rhs36;
                ctx.V = (int)((lhs36 ^ rhs36) & (lhs36 ^ res36)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bb6, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ba0, 6, true);
                    ctx.R2 = ctx.R2 + 20u;
                    ctx.R0 = 2u;
                    ctx.R1 = Loads.Word(ctx.R2 + 20u);
                    ctx.R0 = ctx.R0 << 10;
                    uint lhs37 = ctx.R1;
                    uint rhs37 = ctx.R0;
                    uint res37 = lhs37 + rhs37;
                    ctx.N = (int)res37 < 0;
                    ctx.Z = res37 == 0u;
                    ctx.C = res37 < lhs37;
                    ctx.V = (int)((lhs37 ^ res37) & (rhs37 ^ res37)) < 0;
                    ctx.R0 = res37;
                    Memory.Write32(ctx.R2 + 20u, ctx.R0);
                }
            }
            // Steps the SP+268 block. The check that follows uses bit 0 of its halfword at offset
            // 30, the same test as in the first loop, and a clear bit runs the body again.
            resume_0x02061bb6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ba0, 3, true);
            ctx.R0 = ctx.R13 + 268u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032774, false);
            ctx.R14 = 0x02061bbdu;
            PushActiveCall(0x02061bbcu);
            Funcs.FUN_02032774(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061bbcu)) { return; }
            resume_0x02061bbc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ba0, 2, true) + CPUTiming.FetchCycles(0x02061bc0, 4, true);
            // R0 is formed as SP+268 and then offset 30 is added on the load, giving SP+298.
            ctx.R0 = ctx.R13 + 268u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 30u);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            uint res38 = ctx.R0 - 1u;
            ctx.Z = res38 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bcc, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061bc0, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bce, true);
                goto resume_0x02061bce;
            }
            resume_0x02061bcc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061bc0, 1, true);
            ctx.R0 = 0u;
            resume_0x02061bce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061bc0, 2, true);
            uint lhs39 = ctx.R0;
            uint rhs39 = 0u;
            uint res39 = lhs39 - rhs39;
            ctx.Z = res39 == 0u;
            ctx.C = lhs39 >= rhs39;
            ctx.V = (int)((lhs39 ^ rhs39) & (lhs39 ^ res39)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061bd4, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061bc0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ac6, true);
                goto resume_0x02061ac6;
            }
            // After the loop, the mode word at 0x0219c0f8+48 is set to 0. A later run then takes
            // the early jump at 0x02061912 unless a nonzero mode has been stored there again.
            resume_0x02061bd4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061bc0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R0 = 0x0219c0f8u;
            uint zero40 = 0u;
            ctx.N = (int)zero40 < 0;
            ctx.Z = zero40 == 0u;
            ctx.R1 = zero40;
            Memory.Write32(ctx.R0 + 48u, ctx.R1);
            // Reached on every path, including mode 0. FUN_020DA3E8 gets word +88 of R6 and word
            // +32 of the 0x0219c0f8 block, the same pair the opening FUN_02071884 call received.
            resume_0x02061bda:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061bc0, 3, true) + CPUTiming.FetchCycles(0x02061be0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R1 = 0x0219c0f8u;
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            ctx.R1 = Loads.Word(ctx.R1 + 32u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020da3e8, true);
            ctx.R14 = 0x02061be5u;
            PushActiveCall(0x02061be4u);
            Funcs.FUN_020DA3E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061be4u)) { return; }
            // FUN_02071884 is called again, this time with word +64 of the 0x0219c0f8 block, the
            // original record at 0x020e44f8 and the address 0x020e4514. Its result is kept at
            // SP+28 for the 0x02061ca2 case.
            resume_0x02061be4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061be0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf4);
            ctx.R1 = 0x0219c0f8u;
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            ctx.R1 = Loads.Word(ctx.R1 + 64u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061bf8);
            ctx.R2 = 0x020e44f8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061c18);
            ctx.R3 = 0x020e4514u;
            // The charge mirrors a guest branch to 0x02061c1c; in C# the label is reached by
            // falling through.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061c1c, true);
            resume_0x02061c1c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02071884, true);
            ctx.R14 = 0x02061c21u;
            PushActiveCall(0x02061c20u);
            Funcs.FUN_02071884(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061c20u)) { return; }
            resume_0x02061c20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c20, 4, true);
            // FUN_0207654C is called with the halfword at offset 30 of the R6 block.
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R6 + 30u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207654c, true);
            ctx.R14 = 0x02061c29u;
            PushActiveCall(0x02061c28u);
            Funcs.FUN_0207654C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061c28u)) { return; }
            // Splits the 32-bit result: the low half goes to SP+64 and is copied to SP+68, and the
            // high half goes to SP+66 and is copied to SP+70. The high half in R7 serves as the
            // count of 4-byte entries, and 0 skips this whole stage. For example, 0x00030010 gives
            // low 0x0010 and count 3.
            resume_0x02061c28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c20, 9, true);
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4);
            Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R0);
            ctx.R7 = Loads.Halfword(ctx.R4 + 2u);
            Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R7);
            uint res41 = ctx.R7;
            ctx.Z = res41 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061c3c, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c20, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061dae, true);
                goto resume_0x02061dae;
            }
            // R0 = 0 − (count × 4), so count 3 gives 0xFFFFFFF4. The flags are set as the guest
            // reverse subtract sets them.
            resume_0x02061c3c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c20, 2, true) + CPUTiming.FetchCycles(0x02061c40, 2, true);
            ctx.R0 = ctx.R7 << 2;
            uint rhs42 = ctx.R0;
            uint lhs42 = 0u;
            uint res42 = lhs42 - rhs42;
            ctx.N = (int)res42 < 0;
            ctx.Z = res42 == 0u;
            ctx.C = lhs42 >= rhs42;
            ctx.V = (int)((lhs42 ^ rhs42) & (lhs42 ^ res42)) < 0;
            ctx.R0 = res42;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x02061c45u;
            PushActiveCall(0x02061c44u);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061c44u)) { return; }
            // FUN_02026998's result is kept at SP+24 as the entry array and later passed to
            // FUN_02026CE8. FUN_02076588 gets the low half (also saved at SP+12), that array and
            // the count.
            resume_0x02061c44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c40, 7, true);
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            uint lhs43 = ctx.R7;
            uint rhs43 = 0u;
            uint res43 = lhs43 + rhs43;
            ctx.N = (int)res43 < 0;
            ctx.Z = res43 == 0u;
            ctx.C = res43 < lhs43;
            ctx.V = (int)((lhs43 ^ res43) & (rhs43 ^ res43)) < 0;
            ctx.R2 = res43;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076588, true);
            ctx.R14 = 0x02061c53u;
            PushActiveCall(0x02061c52u);
            Funcs.FUN_02076588(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061c52u)) { return; }
            // Prepares the third loop-state block at SP+156 with R2 = 4103, [SP] = 1 and R3 = 0.
            resume_0x02061c52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c40, 7, true) + CPUTiming.FetchCycles(0x02061c60, 3, true);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R6 + 88u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f08);
            ctx.R2 = 4103u;
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            ctx.R0 = ctx.R13 + 156u;
            uint lhs44 = ctx.R1;
            uint rhs44 = 164u;
            uint res44 = lhs44 + rhs44;
            ctx.C = res44 < lhs44;
            ctx.V = (int)((lhs44 ^ res44) & (rhs44 ^ res44)) < 0;
            ctx.R1 = res44;
            uint zero44 = 0u;
            ctx.N = (int)zero44 < 0;
            ctx.Z = zero44 == 0u;
            ctx.R3 = zero44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020326dc, false);
            ctx.R14 = 0x02061c67u;
            PushActiveCall(0x02061c66u);
            Funcs.FUN_020326DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061c66u)) { return; }
            resume_0x02061c66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c60, 4, true);
            // SP+56 and SP+60 both get 2, the mask for bit 1 of the halfword at offset 36 in the
            // 0x02061ce8 and 0x02061d2e cases. The jump enters at the done-bit test.
            ctx.R0 = 2u;
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d90, true);
            goto resume_0x02061d90;
            // Loop body of the entry stage: offset 32 of the state block (SP+188) points at a
            // record, and its first halfword minus 1 is used as the entry index R5. The signed
            // test sends indexes at or beyond the count straight to the step; for example,
            // halfword 4 with count 3 gives index 3, which is skipped.
            resume_0x02061c6e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c60, 5, true);
            NoteBlock(ctx, 0x02061c6e);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02061c6e);
            ctx.R2 = Loads.Word(ctx.R13 + 188u);
            ctx.R0 = Loads.Halfword(ctx.R2);
            ctx.R5 = ctx.R0 - 1u;
            uint lhs45 = ctx.R5;
            uint rhs45 = ctx.R7;
            uint res45 = lhs45 - rhs45;
            ctx.N = (int)res45 < 0;
            ctx.Z = res45 == 0u;
            ctx.C = lhs45 >= rhs45;
            ctx.V = (int)((lhs45 ^ rhs45) & (lhs45 ^ res45)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061c7a, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c60, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d8a, true);
                goto resume_0x02061d8a;
            }
            // Each entry is 4 bytes, so index 2 is at array + 8. SP+8 keeps the entry address, and
            // its first halfword is the kind. Kinds above 5, compared unsigned, skip to the step.
            resume_0x02061c7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c60, 3, true) + CPUTiming.FetchCycles(0x02061c80, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            uint lhs46 = ctx.R0;
            uint rhs46 = 5u;
            uint res46 = lhs46 - rhs46;
            ctx.N = (int)res46 < 0;
            ctx.Z = res46 == 0u;
            ctx.C = lhs46 >= rhs46;
            ctx.V = (int)((lhs46 ^ rhs46) & (lhs46 ^ res46)) < 0;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d8a, true);
                goto resume_0x02061d8a;
            }
            // Second table branch: the entry is the halfword at 0x02061c90 + 2*kind + 6,
            // sign-extended, added to 0x02061c98; kind 2 reads 0x02061c9a. The match below
            // recognises four labels, and any other target raises SwitchError with the table
            // branch address.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061c80, 6, true);
            uint lhs47 = ctx.R0;
            uint rhs47 = ctx.R0;
            uint res47 = lhs47 + rhs47;
            ctx.V = (int)((lhs47 ^ res47) & (rhs47 ^ res47)) < 0;
            ctx.R0 = res47;
            ctx.R0 = ctx.R0 + 0x02061c90u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            uint extended47 = (uint)((int)ctx.R0 >> 16);
            // C takes bit 15 of the shifted value, the last bit moved out by the arithmetic shift.
            // The value itself is sign-extended as in the first table.
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = extended47;
            uint jumpTarget2 = 0x02061c98u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget2, true);
            uint tableAddr2 = jumpTarget2 & ~1u;
            if (tableAddr2 <= 0x02061cdau)
            {
                switch (tableAddr2)
                {
                    case 0x02061ca2: goto resume_0x02061ca2;
                    case 0x02061cda: goto resume_0x02061cda;
                }
            }
            else
            {
                switch (tableAddr2)
                {
                    case 0x02061ce8: goto resume_0x02061ce8;
                    case 0x02061d2e: goto resume_0x02061d2e;
                }
            }
            throw SwitchError("FUN_020618B4", 0x02061c94u, jumpTarget2);
            // Kind case: FUN_020BE85C gets the SP+28 result and the record pointer, which is still
            // in R2 from the loop top. The object it returns is kept at SP+20.
            resume_0x02061ca2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ca0, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            uint lhs48 = ctx.R2;
            uint rhs48 = 0u;
            uint res48 = lhs48 + rhs48;
            ctx.N = (int)res48 < 0;
            ctx.Z = res48 == 0u;
            ctx.C = res48 < lhs48;
            ctx.V = (int)((lhs48 ^ res48) & (rhs48 ^ res48)) < 0;
            ctx.R1 = res48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020be85c, true);
            ctx.R14 = 0x02061cabu;
            PushActiveCall(0x02061caau);
            Funcs.FUN_020BE85C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061caau)) { return; }
            resume_0x02061caa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ca0, 6, true);
            // FUN_020C9E64 is asked with R0 = 23 and R1 = the SP+12 low half plus the index; for
            // example, 0x0010 and index 2 give 0x12. A nonzero answer goes on to set a bit in the
            // object.
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = 23u;
            uint lhs49 = ctx.R1;
            uint rhs49 = ctx.R5;
            uint res49 = lhs49 + rhs49;
            ctx.N = (int)res49 < 0;
            ctx.Z = res49 == 0u;
            ctx.C = res49 < lhs49;
            ctx.V = (int)((lhs49 ^ res49) & (rhs49 ^ res49)) < 0;
            ctx.R1 = res49;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
            ctx.R14 = 0x02061cb7u;
            PushActiveCall(0x02061cb6u);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061cb6u)) { return; }
            resume_0x02061cb6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ca0, 2, true);
            uint res50 = ctx.R0;
            ctx.Z = res50 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061cc6, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ca0, 3, true) + CPUTiming.FetchCycles(0x02061cc0, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 8u);
                ctx.R0 = 2u;
                ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R0 << 14;
                uint lhs51 = ctx.R1;
                uint rhs51 = ctx.R0;
                uint res51 = lhs51 - rhs51;
                ctx.N = (int)res51 < 0;
                ctx.Z = res51 == 0u;
                ctx.C = lhs51 >= rhs51;
                ctx.V = (int)((lhs51 ^ rhs51) & (lhs51 ^ res51)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d8a, true);
                    goto resume_0x02061d8a;
                }
            }
            // Sets bit 1 of the halfword at offset 72 of the SP+20 object. SP+20 is overwritten
            // with that field's address, as the guest stores the pointer back.
            resume_0x02061cc6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061cc0, 10, true);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = ctx.R0 + 72u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            uint lhs52 = ctx.R0;
            uint rhs52 = 72u;
            uint res52 = lhs52 + rhs52;
            ctx.N = (int)res52 < 0;
            ctx.Z = res52 == 0u;
            ctx.C = res52 < lhs52;
            ctx.V = (int)((lhs52 ^ res52) & (rhs52 ^ res52)) < 0;
            ctx.R0 = res52;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d8a, true);
            goto resume_0x02061d8a;
            // Kind case: when SP+44 is 0, because R0 was 0 on entry or the opening call returned
            // 0, nothing is done. Otherwise FUN_020BE85C gets that value and the record pointer.
            resume_0x02061cda:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061cc0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 44u);
            uint lhs53 = ctx.R0;
            uint rhs53 = 0u;
            uint res53 = lhs53 - rhs53;
            ctx.N = (int)res53 < 0;
            ctx.Z = res53 == 0u;
            ctx.C = lhs53 >= rhs53;
            ctx.V = (int)((lhs53 ^ rhs53) & (lhs53 ^ res53)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d8a, true);
                goto resume_0x02061d8a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ce0, 3, true);
            uint lhs54 = ctx.R2;
            uint rhs54 = 0u;
            uint res54 = lhs54 + rhs54;
            ctx.N = (int)res54 < 0;
            ctx.Z = res54 == 0u;
            ctx.C = res54 < lhs54;
            ctx.V = (int)((lhs54 ^ res54) & (rhs54 ^ res54)) < 0;
            ctx.R1 = res54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020be85c, true);
            ctx.R14 = 0x02061ce7u;
            PushActiveCall(0x02061ce6u);
            Funcs.FUN_020BE85C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061ce6u)) { return; }
            resume_0x02061ce6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ce0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d8a, true);
            goto resume_0x02061d8a;
            // Kind case: the same FUN_020C9E64 query as in 0x02061ca2, with 23 and the low half
            // plus index; only a zero answer continues.
            resume_0x02061ce8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ce0, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            ctx.R0 = 23u;
            uint lhs55 = ctx.R1;
            uint rhs55 = ctx.R5;
            uint res55 = lhs55 + rhs55;
            ctx.N = (int)res55 < 0;
            ctx.Z = res55 == 0u;
            ctx.C = res55 < lhs55;
            ctx.V = (int)((lhs55 ^ res55) & (rhs55 ^ res55)) < 0;
            ctx.R1 = res55;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
            ctx.R14 = 0x02061cf3u;
            PushActiveCall(0x02061cf2u);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061cf2u)) { return; }
            resume_0x02061cf2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ce0, 2, true);
            uint lhs56 = ctx.R0;
            uint rhs56 = 0u;
            uint res56 = lhs56 - rhs56;
            ctx.N = (int)res56 < 0;
            ctx.Z = res56 == 0u;
            ctx.C = lhs56 >= rhs56;
            ctx.V = (int)((lhs56 ^ rhs56) & (lhs56 ^ res56)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d8a, true);
                goto resume_0x02061d8a;
            }
            // Calls the function at offset 8 of the R6+88 object's table with R1 = 96 and R2 = the
            // record pointer. The object it returns is kept in R5, replacing the index, which is
            // recomputed at the top of the next pass.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ce0, 5, true) + CPUTiming.FetchCycles(0x02061d00, 1, true);
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            ctx.R2 = Loads.Word(ctx.R13 + 188u);
            ctx.R3 = Loads.Word(ctx.R0);
            uint value57 = 96u;
            ctx.N = (int)value57 < 0;
            ctx.Z = value57 == 0u;
            ctx.R1 = value57;
            ctx.R3 = Loads.Word(ctx.R3 + 8u);
            uint callTarget57 = ctx.R3;
            ctx.R14 = 0x02061d03u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget57, (callTarget57 & 1u) != 0u);
            ctx.R14 = 0x02061d03u;
            LookupFunc(callTarget57).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061d02u)) { return; }
            resume_0x02061d02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d00, 12, true);
            // Copies the record's words at +4, +8 and +12 to SP+144, SP+148 and SP+152, then
            // passes their address to the returned object's table slot 24.
            ctx.R1 = Loads.Word(ctx.R13 + 188u);
            uint lhs58 = ctx.R0;
            uint rhs58 = 0u;
            uint res58 = lhs58 + rhs58;
            ctx.N = (int)res58 < 0;
            ctx.Z = res58 == 0u;
            ctx.C = res58 < lhs58;
            ctx.V = (int)((lhs58 ^ res58) & (rhs58 ^ res58)) < 0;
            ctx.R5 = res58;
            ctx.R2 = Loads.Word(ctx.R1 + 4u);
            Memory.Write32(ctx.R13 + 144u, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R1 + 8u);
            Memory.Write32(ctx.R13 + 148u, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            Memory.Write32(ctx.R13 + 152u, ctx.R1);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 144u;
            ctx.R2 = Loads.Word(ctx.R2 + 24u);
            uint callTarget58 = ctx.R2;
            ctx.R14 = 0x02061d1bu;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget58, (callTarget58 & 1u) != 0u);
            ctx.R14 = 0x02061d1bu;
            LookupFunc(callTarget58).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061d1au)) { return; }
            // Calls the object's table slot 16 with R1 = 0.
            resume_0x02061d1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d00, 3, true) + CPUTiming.FetchCycles(0x02061d20, 2, true);
            uint lhs59 = ctx.R5;
            uint rhs59 = 0u;
            uint res59 = lhs59 + rhs59;
            ctx.C = res59 < lhs59;
            ctx.V = (int)((lhs59 ^ res59) & (rhs59 ^ res59)) < 0;
            ctx.R0 = res59;
            ctx.R2 = Loads.Word(ctx.R0);
            uint zero59 = 0u;
            ctx.N = (int)zero59 < 0;
            ctx.Z = zero59 == 0u;
            ctx.R1 = zero59;
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            uint callTarget59 = ctx.R2;
            ctx.R14 = 0x02061d25u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget59, (callTarget59 & 1u) != 0u);
            ctx.R14 = 0x02061d25u;
            LookupFunc(callTarget59).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061d24u)) { return; }
            // Clears the SP+56 bits (bit 1) of the halfword at offset 36 of that object; for
            // example, 0x0007 becomes 0x0005.
            resume_0x02061d24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d20, 5, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 36u);
            ctx.R0 = Loads.Word(ctx.R13 + 56u);
            uint res60 = ctx.R1 & ~ctx.R0;
            ctx.N = (int)res60 < 0;
            ctx.Z = res60 == 0u;
            ctx.R1 = res60;
            Memory.Write16(ctx.R5 + 36u, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d8a, true);
            goto resume_0x02061d8a;
            // Kind case: gets an object from table slot 8 of the R6+88 object with R1 = 96 and R2
            // still holding the record pointer from the loop top. The object is kept at SP+4
            // because R5 is needed below.
            resume_0x02061d2e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d20, 5, true);
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            uint value61 = 96u;
            ctx.N = (int)value61 < 0;
            ctx.Z = value61 == 0u;
            ctx.R1 = value61;
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R3 = Loads.Word(ctx.R3 + 8u);
            uint callTarget61 = ctx.R3;
            ctx.R14 = 0x02061d39u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget61, (callTarget61 & 1u) != 0u);
            ctx.R14 = 0x02061d39u;
            LookupFunc(callTarget61).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061d38u)) { return; }
            // Copies the record's words at +4, +8 and +12 to SP+132, SP+136 and SP+140 and passes
            // them to the object's table slot 24.
            resume_0x02061d38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d20, 4, true) + CPUTiming.FetchCycles(0x02061d40, 8, true);
            ctx.R2 = Loads.Word(ctx.R13 + 188u);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R2 + 4u);
            Memory.Write32(ctx.R13 + 132u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R2 + 8u);
            Memory.Write32(ctx.R13 + 136u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R2 + 12u);
            Memory.Write32(ctx.R13 + 140u, ctx.R1);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 132u;
            ctx.R2 = Loads.Word(ctx.R2 + 24u);
            uint callTarget62 = ctx.R2;
            ctx.R14 = 0x02061d51u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget62, (callTarget62 & 1u) != 0u);
            ctx.R14 = 0x02061d51u;
            LookupFunc(callTarget62).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061d50u)) { return; }
            // FUN_020C9E64 is asked with 23 and the low half plus index. R5 becomes 1 when it
            // returns 0, and 0 otherwise.
            resume_0x02061d50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d40, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            ctx.R0 = 23u;
            uint lhs63 = ctx.R1;
            uint rhs63 = ctx.R5;
            uint res63 = lhs63 + rhs63;
            ctx.N = (int)res63 < 0;
            ctx.Z = res63 == 0u;
            ctx.C = res63 < lhs63;
            ctx.V = (int)((lhs63 ^ res63) & (rhs63 ^ res63)) < 0;
            ctx.R1 = res63;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
            ctx.R14 = 0x02061d5bu;
            PushActiveCall(0x02061d5au);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061d5au)) { return; }
            resume_0x02061d5a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d40, 3, true);
            ctx.R5 = 1u;
            uint res64 = ctx.R0;
            ctx.Z = res64 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d62, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d60, 1, true);
                ctx.R5 = 0u;
            }
            // The object's table slot 16 gets that 0/1 value in R1, the opposite of the 0 always
            // passed in the 0x02061ce8 case.
            resume_0x02061d62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d60, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint lhs65 = ctx.R5;
            uint rhs65 = 0u;
            uint res65 = lhs65 + rhs65;
            ctx.N = (int)res65 < 0;
            ctx.Z = res65 == 0u;
            ctx.C = res65 < lhs65;
            ctx.V = (int)((lhs65 ^ res65) & (rhs65 ^ res65)) < 0;
            ctx.R1 = res65;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            uint callTarget65 = ctx.R2;
            ctx.R14 = 0x02061d6du;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget65, (callTarget65 & 1u) != 0u);
            ctx.R14 = 0x02061d6du;
            LookupFunc(callTarget65).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061d6cu)) { return; }
            // R1 is 1 when R5 is nonzero and 0 otherwise.
            resume_0x02061d6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d60, 3, true);
            ctx.R1 = 1u;
            uint lhs66 = ctx.R5;
            uint rhs66 = 0u;
            uint res66 = lhs66 - rhs66;
            ctx.Z = res66 == 0u;
            ctx.V = (int)((lhs66 ^ rhs66) & (lhs66 ^ res66)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061d74, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d60, 1, true);
                ctx.R1 = 0u;
            }
            // The shifts (R1 << 16 >> 16 << 31) >> 30 keep bit 0 and move it to bit 1. The
            // halfword at offset 36 loses the SP+60 bits and takes that bit. For example, 0x0005
            // becomes 0x0007 with R5 = 1 and stays 0x0005 with R5 = 0.
            resume_0x02061d74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d60, 6, true) + CPUTiming.FetchCycles(0x02061d80, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = ctx.R1 << 16;
            ctx.R0 = Loads.Halfword(ctx.R0 + 36u);
            ctx.R2 = Loads.Word(ctx.R13 + 60u);
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 31;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            uint shifted67 = ctx.R1 >> 30;
            ctx.C = (ctx.R1 & 536870912u) != 0u;
            ctx.R1 = shifted67;
            uint res67 = ctx.R1 | ctx.R0;
            ctx.N = (int)res67 < 0;
            ctx.Z = res67 == 0u;
            ctx.R1 = res67;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Memory.Write16(ctx.R0 + 36u, (ushort)ctx.R1);
            // Steps the SP+156 block; bit 0 of its halfword at offset 30 (SP+186) ends the loop,
            // and a clear bit returns to 0x02061c6e.
            resume_0x02061d8a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d80, 3, true);
            ctx.R0 = ctx.R13 + 156u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032774, false);
            ctx.R14 = 0x02061d91u;
            PushActiveCall(0x02061d90u);
            Funcs.FUN_02032774(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061d90u)) { return; }
            resume_0x02061d90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d80, 6, true);
            ctx.R0 = ctx.R13 + 156u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 30u);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            uint res68 = ctx.R0 - 1u;
            ctx.Z = res68 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061da0, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061d80, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061da2, true);
                goto resume_0x02061da2;
            }
            resume_0x02061da0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061da0, 1, true);
            ctx.R0 = 0u;
            resume_0x02061da2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061da0, 2, true);
            uint lhs69 = ctx.R0;
            uint rhs69 = 0u;
            uint res69 = lhs69 - rhs69;
            ctx.N = (int)res69 < 0;
            ctx.Z = res69 == 0u;
            ctx.C = lhs69 >= rhs69;
            ctx.V = (int)((lhs69 ^ rhs69) & (lhs69 ^ res69)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061da8, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061da0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061c6e, true);
                goto resume_0x02061c6e;
            }
            // FUN_02026CE8 gets the SP+24 array from FUN_02026998. Both calls sit after the
            // zero-count check, so they run together or not at all.
            resume_0x02061da8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061da0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x02061dafu;
            PushActiveCall(0x02061daeu);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061daeu)) { return; }
            // Word +64 of the R6 block gates the last stage. Zero goes straight to the epilogue,
            // skipping FUN_020043AC, FUN_0202D3B8, the fourth loop, FUN_0202D400 and FUN_02057AD8.
            resume_0x02061dae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061da0, 3, true);
            ctx.R0 = Loads.Word(ctx.R6 + 64u);
            uint lhs70 = ctx.R0;
            uint rhs70 = 0u;
            uint res70 = lhs70 - rhs70;
            ctx.N = (int)res70 < 0;
            ctx.Z = res70 == 0u;
            ctx.C = lhs70 >= rhs70;
            ctx.V = (int)((lhs70 ^ rhs70) & (lhs70 ^ res70)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061db6, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061da0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061f04, true);
                goto resume_0x02061f04;
            }
            // Fills a 16-byte record at SP+116: +116 gets 0x020ff4a8 and +128 gets 0x020ffbe5 now.
            // +120 and +124 take R0 and R1 as FUN_020043AC leaves them. The address SP+116 is
            // passed to FUN_02057AD8 at the end of this stage.
            resume_0x02061db6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061da0, 5, true) + CPUTiming.FetchCycles(0x02061dc0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f0c);
            ctx.R1 = 0x020ffbe5u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f10);
            ctx.R0 = 0x020ff4a8u;
            Memory.Write32(ctx.R13 + 128u, ctx.R1);
            Memory.Write32(ctx.R13 + 116u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020043ac, true);
            ctx.R14 = 0x02061dc3u;
            PushActiveCall(0x02061dc2u);
            Funcs.FUN_020043AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061dc2u)) { return; }
            // FUN_0202D3B8 is called with 0x020ffa71 before the loop, and FUN_0202D400 after it,
            // so on this path the two bracket the fourth loop.
            resume_0x02061dc2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061dc0, 5, true);
            Memory.Write32(ctx.R13 + 120u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f14);
            ctx.R0 = 0x020ffa71u;
            Memory.Write32(ctx.R13 + 124u, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d3b8, true);
            ctx.R14 = 0x02061dcdu;
            PushActiveCall(0x02061dccu);
            Funcs.FUN_0202D3B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061dccu)) { return; }
            // Prepares the fourth loop-state block at SP+80 with R2 = 4100, [SP] = 1 and R3 = 0,
            // then enters at the done-bit test.
            resume_0x02061dcc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061dc0, 10, true);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R6 + 88u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f18);
            ctx.R2 = 4100u;
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            ctx.R0 = ctx.R13 + 80u;
            uint lhs71 = ctx.R1;
            uint rhs71 = 164u;
            uint res71 = lhs71 + rhs71;
            ctx.C = res71 < lhs71;
            ctx.V = (int)((lhs71 ^ res71) & (rhs71 ^ res71)) < 0;
            ctx.R1 = res71;
            uint zero71 = 0u;
            ctx.N = (int)zero71 < 0;
            ctx.Z = zero71 == 0u;
            ctx.R3 = zero71;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020326dc, false);
            ctx.R14 = 0x02061de1u;
            PushActiveCall(0x02061de0u);
            Funcs.FUN_020326DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061de0u)) { return; }
            resume_0x02061de0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061de0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ee4, true);
            goto resume_0x02061ee4;
            // Loop body of the last stage: the record at SP+112 (offset 32 of the block) supplies
            // a halfword key. FUN_0206F570 is called with word +64 of R6 and that key.
            resume_0x02061de2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061de0, 5, true);
            NoteBlock(ctx, 0x02061de2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02061de2);
            ctx.R1 = Loads.Word(ctx.R13 + 112u);
            ctx.R0 = Loads.Word(ctx.R6 + 64u);
            ctx.R1 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f570, true);
            ctx.R14 = 0x02061dedu;
            PushActiveCall(0x02061decu);
            Funcs.FUN_0206F570(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061decu)) { return; }
            resume_0x02061dec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061de0, 2, true);
            // A zero result skips to the step. Otherwise the low 16 bits of the word at offset 4
            // of the result are taken, and zero also skips.
            uint lhs72 = ctx.R0;
            uint rhs72 = 0u;
            uint res72 = lhs72 - rhs72;
            ctx.N = (int)res72 < 0;
            ctx.Z = res72 == 0u;
            ctx.C = lhs72 >= rhs72;
            ctx.V = (int)((lhs72 ^ rhs72) & (lhs72 ^ res72)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ede, true);
                goto resume_0x02061ede;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061de0, 4, true);
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            ctx.R0 = ctx.R0 << 16;
            uint res73 = ctx.R0 >> 16;
            ctx.N = (int)res73 < 0;
            ctx.Z = res73 == 0u;
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R1 = res73;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ede, true);
                goto resume_0x02061ede;
            }
            // Gets an object from table slot 8 of the R6+88 object, with R1 = that nonzero low
            // half and R2 = the record. The object is kept in R5 for the rest of the pass.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061de0, 4, true) + CPUTiming.FetchCycles(0x02061e00, 1, true);
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            ctx.R2 = Loads.Word(ctx.R13 + 112u);
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R3 = Loads.Word(ctx.R3 + 8u);
            uint callTarget74 = ctx.R3;
            ctx.R14 = 0x02061e03u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget74, (callTarget74 & 1u) != 0u);
            ctx.R14 = 0x02061e03u;
            LookupFunc(callTarget74).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061e02u)) { return; }
            resume_0x02061e02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e00, 4, true);
            // A nonzero halfword at R6+30 skips the table search and the record lookup and goes
            // straight to the FUN_02060368 check.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R6 + 30u);
            uint lhs75 = ctx.R0;
            uint rhs75 = 0u;
            uint res75 = lhs75 - rhs75;
            ctx.N = (int)res75 < 0;
            ctx.Z = res75 == 0u;
            ctx.C = lhs75 >= rhs75;
            ctx.V = (int)((lhs75 ^ rhs75) & (lhs75 ^ res75)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ec0, true);
                goto resume_0x02061ec0;
            }
            // R7 = 0xFFFFFFFF means no match yet. R3 indexes the 30 entries of 16 bytes at
            // 0x020e65f0, and R0 holds the record's key.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e00, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 112u);
            ctx.R7 = 0u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R7 = ~ctx.R7;
            ctx.R3 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f1c);
            ctx.R2 = 0x020e65f0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e92, true);
            goto resume_0x02061e92;
            // Compares the key with the byte at offset 11 of entry R3; for example, R3 = 2 reads
            // 0x020e65f0 + 32 + 11 = 0x020e661b. A mismatch moves to the next entry.
            resume_0x02061e18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e00, 4, true) + CPUTiming.FetchCycles(0x02061e20, 1, true);
            NoteBlock(ctx, 0x02061e18);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02061e18);
            ctx.R1 = ctx.R3 << 4;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R1 + 11u);
            uint res76 = ctx.R0 - ctx.R1;
            ctx.Z = res76 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e90, true);
                goto resume_0x02061e90;
            }
            // On a match, R7 records the entry index, bit 3 of the halfword at R5+72 is set (R2 =
            // R5+68, then +4), and bit 0 of the halfword at R5+30 is cleared. Indexes 18, 25 and
            // 17 then choose 5, 8 or 9 for FUN_020C0A34; any other index goes straight to
            // 0x02061e96.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e20, 13, true);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 68u;
            ctx.R1 = Loads.Halfword(ctx.R2 + 4u);
            ctx.R0 = 8u;
            ctx.R7 = ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R5 + 30u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R5 + 30u, (ushort)ctx.R1);
            uint res77 = ctx.R3 - 18u;
            ctx.Z = res77 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e46, true);
                goto resume_0x02061e46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e20, 2, true);
            uint lhs78 = ctx.R5;
            uint rhs78 = 0u;
            uint res78 = lhs78 + rhs78;
            ctx.C = res78 < lhs78;
            ctx.V = (int)((lhs78 ^ res78) & (rhs78 ^ res78)) < 0;
            ctx.R0 = res78;
            uint value78 = 5u;
            ctx.N = (int)value78 < 0;
            ctx.Z = value78 == 0u;
            ctx.R1 = value78;
            // Shared call of FUN_020C0A34 with R0 = R5 and the argument chosen by the matched
            // index. Afterwards control goes to 0x02061e96, so the scan does not resume after a
            // match.
            resume_0x02061e40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e40, 2, true);
            NoteBlock(ctx, 0x02061e40);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02061e40);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c0a34, true);
            ctx.R14 = 0x02061e45u;
            PushActiveCall(0x02061e44u);
            Funcs.FUN_020C0A34(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061e44u)) { return; }
            resume_0x02061e44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e96, true);
            goto resume_0x02061e96;
            // Index 25 sets bit 3 at R5+72 again, leaving it as the match step set it, and passes
            // 8.
            resume_0x02061e46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e40, 2, true);
            uint res79 = ctx.R3 - 25u;
            ctx.Z = res79 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e58, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e40, 7, true);
                ctx.R1 = Loads.Halfword(ctx.R2 + 4u);
                ctx.R0 = 8u;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R0);
                uint lhs80 = ctx.R5;
                uint rhs80 = 0u;
                uint res80 = lhs80 + rhs80;
                ctx.C = res80 < lhs80;
                ctx.V = (int)((lhs80 ^ res80) & (rhs80 ^ res80)) < 0;
                ctx.R0 = res80;
                uint value80 = 8u;
                ctx.N = (int)value80 < 0;
                ctx.Z = value80 == 0u;
                ctx.R1 = value80;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e40, true);
                goto resume_0x02061e40;
            }
            // Index 17 calls R5's table slot 16 with 0, clears bit 1 at R5+36, and stores 750 at
            // R5+140. It then calls FUN_020BEF78 with R5 and 0, sets bit 3 at R5+72 again and
            // passes 9.
            resume_0x02061e58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e40, 2, true);
            uint res81 = ctx.R3 - 17u;
            ctx.Z = res81 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e96, true);
                goto resume_0x02061e96;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e40, 2, true) + CPUTiming.FetchCycles(0x02061e60, 3, true);
            uint lhs82 = ctx.R5;
            uint rhs82 = 0u;
            uint res82 = lhs82 + rhs82;
            ctx.C = res82 < lhs82;
            ctx.V = (int)((lhs82 ^ res82) & (rhs82 ^ res82)) < 0;
            ctx.R0 = res82;
            ctx.R2 = Loads.Word(ctx.R0);
            uint zero82 = 0u;
            ctx.N = (int)zero82 < 0;
            ctx.Z = zero82 == 0u;
            ctx.R1 = zero82;
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            uint callTarget82 = ctx.R2;
            ctx.R14 = 0x02061e67u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget82, (callTarget82 & 1u) != 0u);
            ctx.R14 = 0x02061e67u;
            LookupFunc(callTarget82).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061e66u)) { return; }
            resume_0x02061e66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e60, 12, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 36u);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R5 + 36u, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f20);
            ctx.R1 = 750u;
            ctx.R0 = ctx.R0 + 140u;
            Memory.Write32(ctx.R0, ctx.R1);
            uint lhs83 = ctx.R5;
            uint rhs83 = 0u;
            uint res83 = lhs83 + rhs83;
            ctx.C = res83 < lhs83;
            ctx.V = (int)((lhs83 ^ res83) & (rhs83 ^ res83)) < 0;
            ctx.R0 = res83;
            uint zero83 = 0u;
            ctx.N = (int)zero83 < 0;
            ctx.Z = zero83 == 0u;
            ctx.R1 = zero83;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bef78, true);
            ctx.R14 = 0x02061e7fu;
            PushActiveCall(0x02061e7eu);
            Funcs.FUN_020BEF78(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061e7eu)) { return; }
            resume_0x02061e7e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e60, 1, true) + CPUTiming.FetchCycles(0x02061e80, 8, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 68u;
            ctx.R2 = Loads.Halfword(ctx.R0 + 4u);
            ctx.R1 = 8u;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
            uint lhs84 = ctx.R5;
            uint rhs84 = 0u;
            uint res84 = lhs84 + rhs84;
            ctx.C = res84 < lhs84;
            ctx.V = (int)((lhs84 ^ res84) & (rhs84 ^ res84)) < 0;
            ctx.R0 = res84;
            uint value84 = 9u;
            ctx.N = (int)value84 < 0;
            ctx.Z = value84 == 0u;
            ctx.R1 = value84;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e40, true);
            goto resume_0x02061e40;
            // Next entry. The signed test keeps looping while R3 is below 30, so entry 29 is the
            // last compared.
            resume_0x02061e90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e80, 1, true);
            ctx.R3 = ctx.R3 + 1u;
            resume_0x02061e92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e80, 2, true);
            uint lhs85 = ctx.R3;
            uint rhs85 = 30u;
            uint res85 = lhs85 - rhs85;
            ctx.N = (int)res85 < 0;
            ctx.V = (int)((lhs85 ^ rhs85) & (lhs85 ^ res85)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061e18, true);
                goto resume_0x02061e18;
            }
            // R7 still 0xFFFFFFFF means no match and skips ahead. Otherwise the signed byte at
            // 0x020e4544 + R7 gives a second index, and −1 there also skips.
            resume_0x02061e96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e80, 4, true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint lhs86 = ctx.R7;
            uint rhs86 = ctx.R0;
            uint res86 = lhs86 - rhs86;
            ctx.N = (int)res86 < 0;
            ctx.Z = res86 == 0u;
            ctx.C = lhs86 >= rhs86;
            ctx.V = (int)((lhs86 ^ rhs86) & (lhs86 ^ res86)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ec0, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061e80, 1, true) + CPUTiming.FetchCycles(0x02061ea0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f24);
                ctx.R1 = 0x020e4544u;
                // The sbyte cast sign-extends, so a stored 0xFF becomes 0xFFFFFFFF and equals R0.
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R7);
                uint lhs87 = ctx.R1;
                uint rhs87 = ctx.R0;
                uint res87 = lhs87 - rhs87;
                ctx.N = (int)res87 < 0;
                ctx.Z = res87 == 0u;
                ctx.C = lhs87 >= rhs87;
                ctx.V = (int)((lhs87 ^ rhs87) & (lhs87 ^ res87)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ec0, true);
                } else {
                    // The second index selects a 12-byte record at 0x02100248; byte 3 gives
                    // 0x0210026c. A first word of 0x80000000 (2 << 30) skips. Otherwise the
                    // record's address is passed in R1 to R5's table slot 24.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ea0, 9, true);
                    ctx.R2 = 12u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061f28);
                    ctx.R0 = 0x02100248u;
                    uint product88 = ctx.R1 * ctx.R2;
                    ctx.R2 = product88;
                    ctx.R1 = ctx.R0 + ctx.R2;
                    ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
                    ctx.R0 = 2u;
                    ctx.R0 = ctx.R0 << 30;
                    uint lhs89 = ctx.R2;
                    uint rhs89 = ctx.R0;
                    uint res89 = lhs89 - rhs89;
                    ctx.N = (int)res89 < 0;
                    ctx.Z = res89 == 0u;
                    ctx.C = lhs89 >= rhs89;
                    ctx.V = (int)((lhs89 ^ rhs89) & (lhs89 ^ res89)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ec0, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ea0, 4, true);
                        uint lhs90 = ctx.R5;
                        uint rhs90 = 0u;
                        uint res90 = lhs90 + rhs90;
                        ctx.N = (int)res90 < 0;
                        ctx.Z = res90 == 0u;
                        ctx.C = res90 < lhs90;
                        ctx.V = (int)((lhs90 ^ res90) & (rhs90 ^ res90)) < 0;
                        ctx.R0 = res90;
                        ctx.R2 = Loads.Word(ctx.R0);
                        ctx.R2 = Loads.Word(ctx.R2 + 24u);
                        uint callTarget90 = ctx.R2;
                        ctx.R14 = 0x02061ec1u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(callTarget90, (callTarget90 & 1u) != 0u);
                        ctx.R14 = 0x02061ec1u;
                        LookupFunc(callTarget90).Invoke(ctx);
                        if (IsUnwinding && !TryResumeAt(0x02061ec0u)) { return; }
                    }
                }
            }
            // FUN_02060368 gets the record's key again. A nonzero result goes to the step, and a
            // zero one calls R5's table slot 16 with 0 and clears bit 1 of the halfword at R5+36.
            resume_0x02061ec0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ec0, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 112u);
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060368, true);
            ctx.R14 = 0x02061ec9u;
            PushActiveCall(0x02061ec8u);
            Funcs.FUN_02060368(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061ec8u)) { return; }
            resume_0x02061ec8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ec0, 2, true);
            uint lhs91 = ctx.R0;
            uint rhs91 = 0u;
            uint res91 = lhs91 - rhs91;
            ctx.N = (int)res91 < 0;
            ctx.Z = res91 == 0u;
            ctx.C = lhs91 >= rhs91;
            ctx.V = (int)((lhs91 ^ rhs91) & (lhs91 ^ res91)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ede, true);
                goto resume_0x02061ede;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ec0, 5, true);
            uint lhs92 = ctx.R5;
            uint rhs92 = 0u;
            uint res92 = lhs92 + rhs92;
            ctx.C = res92 < lhs92;
            ctx.V = (int)((lhs92 ^ res92) & (rhs92 ^ res92)) < 0;
            ctx.R0 = res92;
            ctx.R2 = Loads.Word(ctx.R0);
            uint zero92 = 0u;
            ctx.N = (int)zero92 < 0;
            ctx.Z = zero92 == 0u;
            ctx.R1 = zero92;
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            uint callTarget92 = ctx.R2;
            ctx.R14 = 0x02061ed7u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget92, (callTarget92 & 1u) != 0u);
            ctx.R14 = 0x02061ed7u;
            LookupFunc(callTarget92).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02061ed6u)) { return; }
            resume_0x02061ed6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ec0, 4, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 36u);
            ctx.R0 = 2u;
            uint res93 = ctx.R1 & ~ctx.R0;
            ctx.N = (int)res93 < 0;
            ctx.Z = res93 == 0u;
            ctx.R1 = res93;
            Memory.Write16(ctx.R5 + 36u, (ushort)ctx.R1);
            // Steps the SP+80 block.
            resume_0x02061ede:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ec0, 1, true) + CPUTiming.FetchCycles(0x02061ee0, 2, true);
            ctx.R0 = ctx.R13 + 80u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032774, false);
            ctx.R14 = 0x02061ee5u;
            PushActiveCall(0x02061ee4u);
            Funcs.FUN_02032774(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061ee4u)) { return; }
            // R4 + 46 is SP + 110, the offset-30 halfword of the SP+80 block, so the done-bit test
            // reads it through R4. A clear bit returns to 0x02061de2.
            resume_0x02061ee4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ee0, 5, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 46u);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            uint res94 = ctx.R0 - 1u;
            ctx.Z = res94 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ef2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ee0, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ef4, true);
                goto resume_0x02061ef4;
            }
            resume_0x02061ef2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ee0, 1, true);
            ctx.R0 = 0u;
            resume_0x02061ef4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ee0, 2, true);
            uint lhs95 = ctx.R0;
            uint rhs95 = 0u;
            uint res95 = lhs95 - rhs95;
            ctx.N = (int)res95 < 0;
            ctx.Z = res95 == 0u;
            ctx.C = lhs95 >= rhs95;
            ctx.V = (int)((lhs95 ^ rhs95) & (lhs95 ^ res95)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061efa, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ee0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061de2, true);
                goto resume_0x02061de2;
            }
            // After the last loop: FUN_0202D400 runs, then FUN_02057AD8 with the SP+116 record.
            resume_0x02061efa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ee0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d400, true);
            ctx.R14 = 0x02061effu;
            PushActiveCall(0x02061efeu);
            Funcs.FUN_0202D400(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061efeu)) { return; }
            resume_0x02061efe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061ee0, 1, true) + CPUTiming.FetchCycles(0x02061f00, 2, true);
            ctx.R0 = ctx.R13 + 116u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057ad8, true);
            ctx.R14 = 0x02061f05u;
            PushActiveCall(0x02061f04u);
            Funcs.FUN_02057AD8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02061f04u)) { return; }
            resume_0x02061f04:
            uint frame;
            // The do/while(false) body runs once. A default case leaves only its switch, after
            // which the body ends and control reaches the range check below.
            uint returnTarget;
            do {
                // Releases the 404 local bytes, then reads R4–R7 and the return address from the
                // offsets the prologue wrote. SP then moves past those 20 bytes, restoring the
                // caller's value.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02061f00, 2, true);
                ctx.R13 = ctx.R13 + 404u;
                frame = ctx.R13;
                ctx.R4 = Memory.Read32(frame);
                ctx.R5 = Memory.Read32(frame + 4u);
                ctx.R6 = Memory.Read32(frame + 8u);
                ctx.R7 = Memory.Read32(frame + 12u);
                returnTarget = Memory.Read32(frame + 16u);
                // As at entry, SequentialSaving reduces the charge for the five adjacent reads,
                // here with false as the third argument.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                ctx.R13 = frame + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                // A popped address equal to the caller's R14, with bit 0 cleared on both, is an
                // ordinary return. Any other address that names one of this method's labels
                // continues inside the method, with the frame already popped and the restored
                // registers in ctx.
                if ((returnTarget & ~1u) == retAddr)
                    goto return_to_caller;
                uint resumeAddr = returnTarget & ~1u;
                // Nested range checks over the sorted label addresses narrow the search before
                // each small switch. An address with no label falls out to the range check after
                // the loop.
                if (resumeAddr <= 0x02061c6eu)
                {
                    if (resumeAddr <= 0x02061a60u)
                    {
                        if (resumeAddr <= 0x0206197eu)
                        {
                            if (resumeAddr <= 0x0206190eu)
                            {
                                if (resumeAddr <= 0x020618feu)
                                {
                                    switch (resumeAddr)
                                    {
                                        case 0x020618f0: goto resume_0x020618f0;
                                        case 0x020618fe: goto resume_0x020618fe;
                                        default: break;
                                    }
                                }
                                else
                                {
                                    switch (resumeAddr)
                                    {
                                        case 0x0206190c: goto resume_0x0206190c;
                                        case 0x0206190e: goto resume_0x0206190e;
                                        default: break;
                                    }
                                }
                            }
                            else if (resumeAddr <= 0x0206191cu)
                            {
                                switch (resumeAddr)
                                {
                                    case 0x02061912: goto resume_0x02061912;
                                    case 0x0206191c: goto resume_0x0206191c;
                                    default: break;
                                }
                            }
                            else
                            {
                                switch (resumeAddr)
                                {
                                    case 0x02061922: goto resume_0x02061922;
                                    case 0x02061958: goto resume_0x02061958;
                                    case 0x0206197e: goto resume_0x0206197e;
                                    default: break;
                                }
                            }
                        }
                        else if (resumeAddr <= 0x02061a06u)
                        {
                            if (resumeAddr <= 0x020619ccu)
                            {
                                switch (resumeAddr)
                                {
                                    case 0x020619b4: goto resume_0x020619b4;
                                    case 0x020619cc: goto resume_0x020619cc;
                                    default: break;
                                }
                            }
                            else
                            {
                                switch (resumeAddr)
                                {
                                    case 0x020619d2: goto resume_0x020619d2;
                                    case 0x020619d4: goto resume_0x020619d4;
                                    case 0x02061a06: goto resume_0x02061a06;
                                    default: break;
                                }
                            }
                        }
                        else if (resumeAddr <= 0x02061a32u)
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061a2a: goto resume_0x02061a2a;
                                case 0x02061a32: goto resume_0x02061a32;
                                default: break;
                            }
                        }
                        else
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061a50: goto resume_0x02061a50;
                                case 0x02061a58: goto resume_0x02061a58;
                                case 0x02061a60: goto resume_0x02061a60;
                                default: break;
                            }
                        }
                    }
                    else if (resumeAddr <= 0x02061b9au)
                    {
                        if (resumeAddr <= 0x02061b14u)
                        {
                            if (resumeAddr <= 0x02061ac6u)
                            {
                                switch (resumeAddr)
                                {
                                    case 0x02061a90: goto resume_0x02061a90;
                                    case 0x02061ac6: goto resume_0x02061ac6;
                                    default: break;
                                }
                            }
                            else
                            {
                                switch (resumeAddr)
                                {
                                    case 0x02061af0: goto resume_0x02061af0;
                                    case 0x02061b04: goto resume_0x02061b04;
                                    case 0x02061b14: goto resume_0x02061b14;
                                    default: break;
                                }
                            }
                        }
                        else if (resumeAddr <= 0x02061b26u)
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061b16: goto resume_0x02061b16;
                                case 0x02061b26: goto resume_0x02061b26;
                                default: break;
                            }
                        }
                        else
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061b64: goto resume_0x02061b64;
                                case 0x02061b98: goto resume_0x02061b98;
                                case 0x02061b9a: goto resume_0x02061b9a;
                                default: break;
                            }
                        }
                    }
                    else if (resumeAddr <= 0x02061bceu)
                    {
                        if (resumeAddr <= 0x02061bb6u)
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061ba0: goto resume_0x02061ba0;
                                case 0x02061bb6: goto resume_0x02061bb6;
                                default: break;
                            }
                        }
                        else
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061bbc: goto resume_0x02061bbc;
                                case 0x02061bcc: goto resume_0x02061bcc;
                                case 0x02061bce: goto resume_0x02061bce;
                                default: break;
                            }
                        }
                    }
                    else if (resumeAddr <= 0x02061bdau)
                    {
                        switch (resumeAddr)
                        {
                            case 0x02061bd4: goto resume_0x02061bd4;
                            case 0x02061bda: goto resume_0x02061bda;
                            default: break;
                        }
                    }
                    else
                    {
                        switch (resumeAddr)
                        {
                            case 0x02061c1c: goto resume_0x02061c1c;
                            case 0x02061c3c: goto resume_0x02061c3c;
                            case 0x02061c6e: goto resume_0x02061c6e;
                            default: break;
                        }
                    }
                }
                else if (resumeAddr <= 0x02061da8u)
                {
                    if (resumeAddr <= 0x02061d2eu)
                    {
                        if (resumeAddr <= 0x02061cdau)
                        {
                            if (resumeAddr <= 0x02061ca2u)
                            {
                                switch (resumeAddr)
                                {
                                    case 0x02061c7a: goto resume_0x02061c7a;
                                    case 0x02061ca2: goto resume_0x02061ca2;
                                    default: break;
                                }
                            }
                            else
                            {
                                switch (resumeAddr)
                                {
                                    case 0x02061cc6: goto resume_0x02061cc6;
                                    case 0x02061cda: goto resume_0x02061cda;
                                    default: break;
                                }
                            }
                        }
                        else if (resumeAddr <= 0x02061d02u)
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061ce8: goto resume_0x02061ce8;
                                case 0x02061d02: goto resume_0x02061d02;
                                default: break;
                            }
                        }
                        else
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061d1a: goto resume_0x02061d1a;
                                case 0x02061d24: goto resume_0x02061d24;
                                case 0x02061d2e: goto resume_0x02061d2e;
                                default: break;
                            }
                        }
                    }
                    else if (resumeAddr <= 0x02061d74u)
                    {
                        if (resumeAddr <= 0x02061d50u)
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061d38: goto resume_0x02061d38;
                                case 0x02061d50: goto resume_0x02061d50;
                                default: break;
                            }
                        }
                        else
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061d62: goto resume_0x02061d62;
                                case 0x02061d6c: goto resume_0x02061d6c;
                                case 0x02061d74: goto resume_0x02061d74;
                                default: break;
                            }
                        }
                    }
                    else if (resumeAddr <= 0x02061d90u)
                    {
                        switch (resumeAddr)
                        {
                            case 0x02061d8a: goto resume_0x02061d8a;
                            case 0x02061d90: goto resume_0x02061d90;
                            default: break;
                        }
                    }
                    else
                    {
                        switch (resumeAddr)
                        {
                            case 0x02061da0: goto resume_0x02061da0;
                            case 0x02061da2: goto resume_0x02061da2;
                            case 0x02061da8: goto resume_0x02061da8;
                            default: break;
                        }
                    }
                }
                else if (resumeAddr <= 0x02061e90u)
                {
                    if (resumeAddr <= 0x02061e18u)
                    {
                        if (resumeAddr <= 0x02061db6u)
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061dae: goto resume_0x02061dae;
                                case 0x02061db6: goto resume_0x02061db6;
                                default: break;
                            }
                        }
                        else
                        {
                            switch (resumeAddr)
                            {
                                case 0x02061de2: goto resume_0x02061de2;
                                case 0x02061e02: goto resume_0x02061e02;
                                case 0x02061e18: goto resume_0x02061e18;
                                default: break;
                            }
                        }
                    }
                    else if (resumeAddr <= 0x02061e46u)
                    {
                        switch (resumeAddr)
                        {
                            case 0x02061e40: goto resume_0x02061e40;
                            case 0x02061e46: goto resume_0x02061e46;
                            default: break;
                        }
                    }
                    else
                    {
                        switch (resumeAddr)
                        {
                            case 0x02061e58: goto resume_0x02061e58;
                            case 0x02061e66: goto resume_0x02061e66;
                            case 0x02061e90: goto resume_0x02061e90;
                            default: break;
                        }
                    }
                }
                else if (resumeAddr <= 0x02061edeu)
                {
                    if (resumeAddr <= 0x02061e96u)
                    {
                        switch (resumeAddr)
                        {
                            case 0x02061e92: goto resume_0x02061e92;
                            case 0x02061e96: goto resume_0x02061e96;
                            default: break;
                        }
                    }
                    else
                    {
                        switch (resumeAddr)
                        {
                            case 0x02061ec0: goto resume_0x02061ec0;
                            case 0x02061ed6: goto resume_0x02061ed6;
                            case 0x02061ede: goto resume_0x02061ede;
                            default: break;
                        }
                    }
                }
                else if (resumeAddr <= 0x02061ef2u)
                {
                    switch (resumeAddr)
                    {
                        case 0x02061ee4: goto resume_0x02061ee4;
                        case 0x02061ef2: goto resume_0x02061ef2;
                        default: break;
                    }
                }
                else
                {
                    switch (resumeAddr)
                    {
                        case 0x02061ef4: goto resume_0x02061ef4;
                        case 0x02061efa: goto resume_0x02061efa;
                        case 0x02061f04: goto resume_0x02061f04;
                        default: break;
                    }
                }
            } while (false);
            // The unsigned difference tests 0x020618b6 up to but not including 0x02061f2c
            // (0x020618b6 + 1654). A target there without a label raises JumpError. Lower targets
            // wrap to large values and fail the test; for example, 0x02061000 − 0x020618b6 is
            // close to 4.29 billion.
            if ((returnTarget & ~1u) - 0x020618b6u < 1654u)
            {
                throw JumpError("FUN_020618B4", 0x02061f06u, returnTarget);
            }
            // Any target outside that range leaves through IndirectJump. TailJump then gets the
            // R14 value from just before that jump and the caller's original return address.
            uint savedLr = ctx.R14;
            IndirectJump(ctx, returnTarget);
            TailJump(ctx, savedLr, retAddr);
            // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of the return address.
            return_to_caller:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnTarget & 1u) << 5), 255);
        }
    }
}
