/*
 * Computes a 16-bit value from R0–R3 and returns it in R0, calling FUN_027E7E74 along the way. R1
 * selects a multiplier: with bit 15 set it is masked by the word at 0x027E88C0, otherwise it
 * becomes (R1 + 0x1C) * 4 + 0x66. That multiplier, times FUN_027E7E74's result (called with R2),
 * plus a term from R0 forms a threshold. R3 minus 2 minus a halfword is raised by 0x107 until
 * non-negative, scaled by 127, then divided through a multiply by the word at 0x027E88C8. The
 * quotient is kept only if ten times it reaches the threshold. R4–R6 and R14 are saved and
 * restored around the work.
 */
using System;
using System.Diagnostics.CodeAnalysis;
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>C# recompilation of function FUN_027E8824</summary>
        public static void FUN_027E8824(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E8824);
            // ctx.R14 here is the value after the CALL/BL instruction at entry, which equals the return address.
            // We want to mask off any Thumb bit, and compare against id to determine if we should return.
            var r34_FUN_027E8824 = ctx.R14 & 0xfffffffe;
            // When a resume is pending, control jumps straight to the matching inner address and
            // skips the prologue. Registers and the stack frame are then whatever ctx already
            // holds.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E8854)) {
                    goto L_027E8854;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E8880)) {
                    goto L_027E8880;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E888C)) {
                    goto L_027E888C;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 62;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E8824);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E8824);
            }
            // 027E8824	stmdb sp!, {r4, r5, r6, r14}
            var original_r13_0_FUN_027E8824 = ctx.R13;
            // stmdb stores the lowest register at the lowest address, so R4 lands at SP-0x10 and
            // R14 at SP-4. The epilogue reads them back in the same order.
            NTRModern.ARM7.Memory.Write32(original_r13_0_FUN_027E8824 - 0x10, ctx.R4);
            NTRModern.ARM7.Memory.Write32(original_r13_0_FUN_027E8824 - 0xC, ctx.R5);
            NTRModern.ARM7.Memory.Write32(original_r13_0_FUN_027E8824 - 0x8, ctx.R6);
            NTRModern.ARM7.Memory.Write32(original_r13_0_FUN_027E8824 - 0x4, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(original_r13_0_FUN_027E8824 - 0x10, 4);
            ctx.R13 = original_r13_0_FUN_027E8824 - 0x10;
            // 027E8828	mov r6, r1
            ctx.R6 = ctx.R1;
            // 027E882A	mov r5, r0
            ctx.R5 = ctx.R0;
            // 027E882C	ands r1, r6, #0x8000
            {
                // Only Z from this ands drives the conditional steps that follow, up to the call.
                var result_static_2_027E8824 = ctx.R6 & 0x8000;
                ctx.Z = result_static_2_027E8824 == 0;
                ctx.N = (result_static_2_027E8824 & 0x80000000) != 0;
                ctx.C = false;
            }
            // Bit 15 set: R6 is masked with the word at 0x027E88C0. Bit 15 clear: R6 becomes (R6 +
            // 0x1C) * 4 + 0x66; for example, R1 = 4 gives 32 * 4 + 102 = 230.
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E88C0);
            }
            // 027E8834	mov r4, r3
            ctx.R4 = ctx.R3;
            // 027E8836	andne r6, r6, r0
            if (!ctx.Z) {
                ctx.R6 = ctx.R6 & ctx.R0;
            }
            // 027E8838	addeq r0, r6, #0x1c
            if (ctx.Z) {
                ctx.R0 = ctx.R6 + 0x1c;
            }
            // 027E883A	lsleq r0, #2
            if (ctx.Z) {
                ctx.R0 = ctx.R0 << 2;
            }
            // 027E883C	addeq r6, r0, #0x66
            if (ctx.Z) {
                ctx.R6 = ctx.R0 + 0x66;
            }
            // 027E883E	mov r0, r2
            ctx.R0 = ctx.R2;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // The return address is set and registered as an active call, so an unwind can later
            // resume at 0x027E8854.
            ctx.R14 = 0x027E8854;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E8854);
            Funcs.FUN_027E7E74(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            // If unwinding is in progress and resuming here fails, the function leaves at once,
            // without running its epilogue or restoring R4–R6.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E8854)) {
                return;
            }
            L_027E8854:
            NTRModern.ARM7.Scheduler.Cycles += 48;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R0);
            {
                // R0 now holds FUN_027E7E74's result. R2 = R6 * R0 wraps modulo 2^32.
                var r2_static_2_027E8824 = ctx.R6 * ctx.R0;
                ctx.R2 = r2_static_2_027E8824;
            }
            ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E88C4);
            ctx.R0 = ctx.R5 + 0x22;
            ctx.R3 = ctx.R0 << 2;
            // R1 held the address loaded from 0x027E88C4 and is now replaced by the halfword
            // stored there.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R4 - 0x2;
            ctx.R3 = ctx.R3 + 0x60;
            ctx.R2 = ctx.R2 + 0x388;
            // The threshold is R4 = (original R0 + 0x22) * 4 + 0x60 + R6 * result + 0x388, and it
            // is compared below against ten times the quotient.
            ctx.R4 = ctx.R3 + ctx.R2;
            {
                // R3 = original R3 - 2 - halfword. Only the sign bit is tested, and a non-negative
                // result skips the adjustment loop.
                var result_static_2_027E8824 = ctx.R0 - ctx.R1;
                ctx.N = (result_static_2_027E8824 & 0x80000000) != 0;
                ctx.R3 = result_static_2_027E8824;
            }
            if (!ctx.N) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto L_027E888C;
            }
            L_027E8880:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E8880);
            // The loop head charges its cycles and services due events on every pass, so the
            // scheduler still runs during many iterations.
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E8880);
            }
            // Adds 7 and then 0x100, 0x107 in all, repeating until R3 is non-negative; for
            // example, -300 becomes -37 and then 226.
            ctx.R0 = ctx.R3 + 0x7;
            {
                var result_static_2_027E8824 = ctx.R0 + 0x100;
                ctx.N = (result_static_2_027E8824 & 0x80000000) != 0;
                ctx.R3 = result_static_2_027E8824;
            }
            if (ctx.N) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto L_027E8880;
            }
            L_027E888C:
            NTRModern.ARM7.Scheduler.Cycles += 56;
            ctx.R2 = LibRecomp.ARM7.Loads.Word(0x027E88C8);
            // R1 = R3 * 127 via (R3 << 7) - R3. R0 keeps only R1's sign bit, as 0 or 1, through
            // the logical shift.
            ctx.R1 = (ctx.R3 << 7) - ctx.R3;
            ctx.R0 = ctx.R1 >> 31;
            NTRModern.ARM7.Scheduler.Cycles += 2 + LibRecomp.ARM7.CPUTiming.Multiply(ctx.R1);
            {
                // This is a signed 32x32 to 64-bit multiply: the low word goes to R1 and the high
                // word to R3.
                var product_static_2_027E8824 = (System.Int64)(System.Int32)ctx.R2 * (System.Int32)ctx.R1;
                ctx.R1 = (System.UInt32)product_static_2_027E8824;
                ctx.R3 = (System.UInt32)((System.UInt64)product_static_2_027E8824 >> 32);
            }
            // The high word is shifted arithmetically right by 3 and R1's sign bit is added. This
            // is the reciprocal-multiply form of signed division by a constant, where the added 1
            // makes negative quotients round toward zero.
            ctx.R3 = ctx.R0 + (uint)((int)ctx.R3 >> 3);
            ctx.R0 = 0xa;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R0);
            {
                var r0_static_2_027E8824 = ctx.R3 * ctx.R0;
                ctx.R0 = r0_static_2_027E8824;
            }
            {
                var r0_static_2_027E8824 = ctx.R0;
                var r1_static_2_027E8824 = ctx.R4;
                // Unsigned compare: when ten times the quotient is below the threshold in R4, C is
                // clear and the result is forced to 0.
                var result_static_2_027E8824 = r0_static_2_027E8824 - r1_static_2_027E8824;
                ctx.N = (result_static_2_027E8824 & 0x80000000) != 0;
                ctx.Z = result_static_2_027E8824 == 0;
                ctx.C = r0_static_2_027E8824 >= r1_static_2_027E8824;
                ctx.V = (int)((r0_static_2_027E8824 ^ r1_static_2_027E8824) & (r0_static_2_027E8824 ^ result_static_2_027E8824)) < 0;
            }
            if (!ctx.C) {
                ctx.R3 = 0;
            }
            // Shifting left and then logically right by 16 keeps only the low 16 bits as the
            // return value; for example, 0x12345 becomes 0x2345.
            ctx.R0 = ctx.R3 << 16;
            ctx.R0 = ctx.R0 >> 16;
            {
                var r13_static_2_027E8824 = ctx.R13;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8824);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8824 + 0x4);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8824 + 0x8);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(r13_static_2_027E8824 + 0xc);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(r13_static_2_027E8824, 4);
                ctx.R13 = r13_static_2_027E8824 + 16;
            }
            {
                // Return dispatch: an R14 equal to 0x027E8880 or 0x027E888C re-enters that block
                // here. Any other address from 0x027E8826 up to 0x027E88BF throws JumpError, and
                // the rest go through IndirectJump and TailJump.
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                var return_id = ctx.R14 & (~1u);
                if (return_id != r34_FUN_027E8824) {
                    if (return_id == 0x027E8880) {
                        goto L_027E8880;
                    }
                    if (return_id == 0x027E888C) {
                        goto L_027E888C;
                    }
                    if ((return_id - (0x027E8824 + 2)) < 154) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E8824", 0x027E88BC, ctx.R14);
                    }
                    var return_r14 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ctx.R14);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, return_r14, r34_FUN_027E8824);
                }
                ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((ctx.R14 & 1)<<5), 0xFF);
            }
            return;
        }
    }
}
