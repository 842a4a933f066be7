/*
 * Reserves a 520-byte stack buffer below the saved R4–R6 and LR, then makes three calls whose
 * stack arguments are staged at [sp] and [sp+4]. The first call gets R0 = 0, R1 = the buffer at
 * sp+8, R2 = the word reached through two loads from the incoming R0 (first [R0+12], then the word
 * at that address), and R3 = 256. The second and third calls both take R0 from the word at
 * 0x02121cf4 + 0x48, with [sp] set first to 0xc0 and then to the buffer pointer. A matching
 * pending resume id at entry skips ahead to just after one of the three calls, and the epilogue
 * returns through the saved LR.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B6D7C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020b6d7cu);
            // The incoming return address with the Thumb bit cleared. The epilogue treats a popped
            // LR equal to this as an ordinary return, and any other value goes through the jump
            // checks.
            uint caller_thumb_ret = ctx.R14 & ~1u;
            // Each resume id is the even call-site address that PushActiveCall and TryResumeAt use
            // below. A match jumps past the prologue to the code after that call, so the frame
            // must already be on the emulated stack, and R4, R5 and R6 must again hold the values
            // they had at that call.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6d9cu))
                    goto l_resume_020b6d9c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6db0u))
                    goto l_resume_020b6db0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b6dbeu))
                    goto l_resume_020b6dbe;
            }
            // Charges fetch cycles for the entry block before the first event check. HandleEvents
            // runs only once Cycles has reached NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6d60u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6d80u, 14, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b6d7cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b6d7cu);

            // stmdb sp!, {r4, r5, r6, lr}
            {
                uint spOrig = ctx.R13;
                uint sp = spOrig - 16;
                NTRModern.ARM9.Memory.Write32(sp + 0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(sp + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(sp + 12, ctx.R14);
                // The four stores go to consecutive words, so SequentialSaving is taken off the
                // cycle count.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 4, true);
                ctx.R13 = spOrig - 16;
            }

            // sub sp, sp, #0x1fc  (#508)
            ctx.R13 = ctx.R13 - 508u;
            // sub sp, sp, #0xc
            ctx.R13 = ctx.R13 - 12u;

            // mov r4, #0
            ctx.R4 = 0u;

            // mov r2, r0
            ctx.R2 = ctx.R0;

            // str r4, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);

            // ldr r2, [r2, #0xc]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12u);

            // mov r6, #1
            ctx.R6 = 1u;

            // add r5, sp, #8
            ctx.R5 = ctx.R13 + 8u;

            // mov r6, r6, lsl #8
            ctx.R6 = ctx.R6 << 8;

            // ldr r2, [r2]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);

            // mov r0, #0
            ctx.R0 = 0u;

            // mov r1, r5
            ctx.R1 = ctx.R5;

            // add r3, r6, #0
            {
                // This is an ARM add with zero, so r equals a, C and V are always false, and N and
                // Z follow the value. With R6 = 0x100, R3 becomes 256 with N false and Z false.
                uint a = ctx.R6, b = 0u, r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                ctx.R3 = r;
            }

            // bl 0x020258d4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020258d4u, true);
            // LR is the call-site address with bit 0 set (0x020b6d9c | 1), which marks a Thumb
            // return. PushActiveCall records the even form as this call's resume id.
            ctx.R14 = 0x020b6d9du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6d9cu);
            RecompiledFuncs.ARM9.Funcs.FUN_020258D4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the runtime is unwinding after the callee and TryResumeAt does not accept this
            // site, the method returns at once without restoring SP or the saved registers.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6d9cu)) return;
            l_resume_020b6d9c:

            // mov r0, #0xc0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6d80u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6da0u, 8, true);
            ctx.R0 = 0xc0u;

            // str r0, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);

            // str r4, [sp, #4]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);

            // ldr r4, =0x02121cf4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b6dc4u);
            // R4 is read again at +0x48 after the next call. This depends on the callee preserving
            // R4, as the ARM calling convention requires of callees.
            ctx.R4 = 0x02121cf4u;

            // mov r1, #0
            ctx.R1 = 0u;

            // ldr r0, [r4, #0x48]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72u);

            // mov r2, #0
            ctx.R2 = 0u;

            // add r3, r6, #0
            {
                uint a = ctx.R6, b = 0u, r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)((a ^ r) & (b ^ r)) < 0);
                ctx.R3 = r;
            }

            // bl 0x0205221c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205221cu, true);
            ctx.R14 = 0x020b6db1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6db0u);
            RecompiledFuncs.ARM9.Funcs.FUN_0205221C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6db0u)) return;
            l_resume_020b6db0:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6da0u, 7, true);

            // str r5, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);

            // ldr r0, [r4, #0x48]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72u);

            // mov r1, #0x10
            ctx.R1 = 0x10u;

            // mov r2, #0xc
            ctx.R2 = 0xcu;

            // r3 = 1
            {
                // Unlike the add-with-zero blocks, this sets only N and Z and leaves C and V as
                // they were.
                uint r = 1u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.R3 = r;
            }

            // bl 0x02052030
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052030u, true);
            ctx.R14 = 0x020b6dbfu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b6dbeu);
            RecompiledFuncs.ARM9.Funcs.FUN_02052030(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b6dbeu)) return;
            l_resume_020b6dbe:

            NTRModern.ARM9.Scheduler.Cycles += 1
                + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6da0u, 1, true)
                + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b6dc0u, 2, true);
            // Together with the next add, this releases the 508 + 12 bytes reserved in the
            // prologue. SP then points at the saved R4 again, e.g. entry SP S becomes S-536 in the
            // body and S-16 here.
            ctx.R13 = ctx.R13 + 508u;   // add sp, sp, #0x1fc

            ctx.R13 = ctx.R13 + 12u;   // add sp, sp, #0xc

            // ldmia sp!, {r4, r5, r6, lr}
            {
                uint sp = ctx.R13;
                ctx.R4  = NTRModern.ARM9.Memory.Read32(sp + 0);
                ctx.R5  = NTRModern.ARM9.Memory.Read32(sp + 4);
                ctx.R6  = NTRModern.ARM9.Memory.Read32(sp + 8);
                uint rLr = NTRModern.ARM9.Memory.Read32(sp + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = sp + 16;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rLr, thumb: (rLr & 1) != 0);
                if ((rLr & ~1u) != caller_thumb_ret)
                {
                    // 34303358 and 34303432 equal 0x020b6d7e and 0x020b6dc8, where 0x020b6dc8 is
                    // the entry of FUN_020B6DC8. A return address in that span that is not the
                    // caller's throws JumpError instead of being followed.
                    if ((rLr & ~1u) is >= (34303358) and < 34303432)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B6D7C", pc: 0x020b6dc2u, rLr);
                    // Any other address is followed as an indirect jump. TailJump then gets the
                    // current R14 and the caller's original return address.
                    uint r14_res_id = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, rLr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r14_res_id, caller_thumb_ret);
                }
                // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the return address,
                // and all other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rLr & 1u) << 5), 0xff);
            }
        }
    }
}
