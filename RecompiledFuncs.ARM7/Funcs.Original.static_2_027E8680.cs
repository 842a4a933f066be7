/*
 * Runs one pass of a loop that takes a 16-bit header from a stream pointer kept in the caller's
 * stack frame and subtracts that entry's size from the remaining count in R6. When enough remains
 * and the header's checks pass, it fills a record obtained from FUN_038050B8 and hands it to
 * FUN_0380506C. Normal paths end either in FUN_027E8804, which comes back here while R6 stays
 * above zero, or in static_2_027E880C, which unwinds the frame when the count would go negative.
 * State is shared through registers such as R4, R5, R9 and R10 and through stack slots SP+0x0,
 * +0x4, +0x8, +0xC, +0x3C and +0x4C, so that frame must be in place on entry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>C# recompilation of function FUN_027E8680</summary>
        public static void static_2_027E8680(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E8680);
            // ctx.R14 here is the value after the CALL/BL instruction at entry, which equals the return address.
            // We want to mask off any Thumb bit, and compare against id to determine if we should return.
            var r34_static_2_027E8680 = ctx.R14 & 0xfffffffe;
            // A pending resume jumps straight to one of the three inner addresses, skipping the
            // header parsing; registers then come from ctx as they stand.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E8764)) {
                    goto L_027E8764;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E8780)) {
                    goto L_027E8780;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E878C)) {
                    goto L_027E878C;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 130;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E8680);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E8680);
            }
            // 027E8680	ldr r0, [sp, #0xc]
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 0xc);
            // 027E8682	mov r11, #2
            ctx.R11 = 2;
            {
                // SP+0xC acts as a one-shot flag. When it equals 1, the header is read at SP+0x3C
                // and the flag is cleared to 0. Otherwise, the header is read at the stream
                // pointer in SP+0, that pointer is advanced by 2, and R6 drops by 2 for the header
                // itself. This Z drives every conditional step up to the next flag update.
                var result_static_2_027E8680 = ctx.R0 - 1u;
                ctx.Z = result_static_2_027E8680 == 0;
            }
            if (ctx.Z) {
                ctx.R1 = ctx.R13 + 0x3c;
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 0x0);
            }
            if (ctx.Z) {
                ctx.R0 = 0;
            }
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            }
            if (!ctx.Z) {
                ctx.R0 = ctx.R1;
            }
            if (!ctx.Z) {
                ctx.R0 = ctx.R0 + 0x2;
            }
            // The halfword is read from R1 before the advanced pointer is stored, so it comes from
            // the header's position.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            }
            ctx.R0 = ctx.R1 << 24;
            if (!ctx.Z) {
                ctx.R6 = ctx.R6 - 0x2;
            }
            {
                // R7 is the header's low byte times 2 (shift left by 24, then logically right by
                // 23). A zero byte becomes 0x200, so R7 ranges from 2 to 0x200; for example, 0x10
                // gives 0x20.
                var result_static_2_027E8680 = ctx.R0 >> 23;
                ctx.Z = result_static_2_027E8680 == 0;
                ctx.R7 = result_static_2_027E8680;
            }
            if (ctx.Z) {
                ctx.R7 = 0x200;
            }
            {
                // R2 and R3 become 0 or 1 for header bits 12 and 11. Each set bit adds 2 to the
                // entry size, through R11 and R0.
                var result_static_2_027E8680 = ctx.R1 & 0x1000;
                ctx.Z = result_static_2_027E8680 == 0;
            }
            if (!ctx.Z) {
                ctx.R2 = 0x1;
            }
            if (ctx.Z) {
                ctx.R2 = 0x0;
            }
            {
                var result_static_2_027E8680 = ctx.R1 & 0x800;
                ctx.Z = result_static_2_027E8680 == 0;
            }
            if (!ctx.Z) {
                ctx.R3 = 0x1;
            }
            if (ctx.Z) {
                ctx.R3 = 0x0;
            }
            {
                var r0_static_2_027E8680 = ctx.R2;
                ctx.Z = r0_static_2_027E8680 == 0;
            }
            if (ctx.Z) {
                ctx.R11 = 0;
            }
            ctx.R0 = 2;
            {
                var r0_static_2_027E8680 = ctx.R3;
                ctx.Z = r0_static_2_027E8680 == 0;
            }
            if (ctx.Z) {
                ctx.R0 = 0;
            }
            // The entry size is R0 = R7 + 2 * bit11 + 2 * bit12. For example, low byte 0x10 with
            // both bits set gives 0x20 + 2 + 2 = 36.
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R0 = ctx.R0 + ctx.R11;
            // R8 takes the word at 0x027E8820. This is what record offset 0x1A receives unless the
            // bit-11 path below replaces R8.
            ctx.R8 = LibRecomp.ARM7.Loads.Word(0x027E8820);
            {
                // The entry size is subtracted from R6. If the count goes negative (for example,
                // 30 - 36 = -6), the frame is unwound through static_2_027E880C instead of
                // processing the entry.
                var r0_static_2_027E8680 = ctx.R6;
                var r1_static_2_027E8680 = ctx.R0;
                var result_static_2_027E8680 = r0_static_2_027E8680 - r1_static_2_027E8680;
                ctx.N = (result_static_2_027E8680 & 0x80000000) != 0;
                ctx.Z = result_static_2_027E8680 == 0;
                ctx.C = r0_static_2_027E8680 >= r1_static_2_027E8680;
                ctx.V = (int)((r0_static_2_027E8680 ^ r1_static_2_027E8680) & (r0_static_2_027E8680 ^ result_static_2_027E8680)) < 0;
                ctx.R6 = result_static_2_027E8680;
            }
            if (ctx.N) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                var return_r14 = ctx.R14;
                Funcs.static_2_027E880C(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, return_r14, r34_static_2_027E8680);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 76;
            // R11 becomes header bits 8 to 11 as 0..15, through (R1 & 0xF00) << 8 >> 16. Z now
            // tests whether bit 11 was set.
            ctx.R1 = ctx.R1 & 0xF00;
            {
                var result_static_2_027E8680 = ctx.R3 - 1u;
                ctx.Z = result_static_2_027E8680 == 0;
            }
            ctx.R1 = ctx.R1 << 8;
            // R3 and R1 both load the stream pointer, already past the header. SP+8 keeps that
            // pointer for the record, SP+0 moves past the whole entry, and R1 moves past the R7
            // data bytes to any extra halfwords.
            ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R13);
            ctx.R11 = ctx.R1 >> 16;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13);
            ctx.R0 = ctx.R3 + ctx.R0;
            NTRModern.ARM7.Memory.Write32(ctx.R13 + 0x8, ctx.R1);
            ctx.R1 = ctx.R1 + ctx.R7;
            NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R0);
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 36;
                // With bit 11 set, R0 = (R11 & 7) * 2 indexes a halfword table at R9. R8 takes the
                // halfword that follows the data, and R1 steps past it.
                ctx.R0 = ctx.R11 << 29;
                ctx.R0 = ctx.R0 >> 28;
                ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R9 + ctx.R0);
                var address_static_2_027E8680 = ctx.R1;
                ctx.R1 = address_static_2_027E8680 + 2;
                ctx.R8 = LibRecomp.ARM7.Loads.Halfword(address_static_2_027E8680);
                {
                    // An odd table entry is replaced by twice the stream halfword. Otherwise, the
                    // entry minus twice the halfword, kept to 16 bits, must be at least 0x100
                    // before the entry is overwritten, or the entry is skipped through
                    // FUN_027E8804. For example, 0x400 - 2 * 0x1F0 = 0x20 is below 0x100, so it
                    // skips.
                    var result_static_2_027E8680 = ctx.R3 & 0x1;
                    ctx.Z = result_static_2_027E8680 == 0;
                }
                if (!ctx.Z) {
                    ctx.R3 = ctx.R8 << 1;
                }
                if (!ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R9 + ctx.R0, (ushort)(ctx.R3));
                }
                if (!ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                } else {
                    NTRModern.ARM7.Scheduler.Cycles += 24;
                    ctx.R8 = ctx.R8 << 1;
                    ctx.R3 = ctx.R3 - ctx.R8;
                    ctx.R3 = ctx.R3 << 16;
                    ctx.R3 = ctx.R3 >> 16;
                    {
                        var r0_static_2_027E8680 = ctx.R3;
                        var r2_static_2_027E8680 = 0x100u;
                        var result_static_2_027E8680 = r0_static_2_027E8680 - r2_static_2_027E8680;
                        ctx.N = (result_static_2_027E8680 & 0x80000000) != 0;
                        ctx.Z = result_static_2_027E8680 == 0;
                        ctx.C = r0_static_2_027E8680 >= r2_static_2_027E8680;
                        ctx.V = (int)((r0_static_2_027E8680 ^ r2_static_2_027E8680) & (r0_static_2_027E8680 ^ result_static_2_027E8680)) < 0;
                    }
                    if (!ctx.C) {
                        NTRModern.ARM7.Scheduler.Cycles += 22;
                        var return_r14 = ctx.R14;
                        Funcs.FUN_027E8804(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, return_r14, r34_static_2_027E8680);
                        return;
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 18;
                    NTRModern.ARM7.Memory.Write16(ctx.R9 + ctx.R0, (ushort)(ctx.R8));
                }
            }
            L_027E8764:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            {
                // With bit 12 set, the next stream halfword at R1 must have the bit numbered by
                // the low byte of the halfword at R4+0x88 set; if not, the entry is skipped
                // through FUN_027E8804.
                var r0_static_2_027E8680 = ctx.R2;
                var r2_static_2_027E8680 = 1u;
                var result_static_2_027E8680 = r0_static_2_027E8680 - r2_static_2_027E8680;
                ctx.Z = result_static_2_027E8680 == 0;
                ctx.C = r0_static_2_027E8680 >= r2_static_2_027E8680;
                ctx.V = (int)((r0_static_2_027E8680 ^ r2_static_2_027E8680) & (r0_static_2_027E8680 ^ result_static_2_027E8680)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 26;
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 0x88);
                ctx.R0 = 0x1;
                {
                    var result_static_2_027E8680 = ctx.R2 & LibRecomp.Shifter.LSL(ctx.R0, ctx.R1 & 0xff);
                    ctx.N = (result_static_2_027E8680 & 0x80000000) != 0;
                    ctx.Z = result_static_2_027E8680 == 0;
                    ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R0, ctx.R1 & 0xff, ctx.C);
                }
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    var return_r14 = ctx.R14;
                    Funcs.FUN_027E8804(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, return_r14, r34_static_2_027E8680);
                    return;
                }
            }
            L_027E8780:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            {
                // A signed R7 of zero or less skips the entry through FUN_027E8804.
                var r0_static_2_027E8680 = ctx.R7;
                var r1_static_2_027E8680 = 0u;
                var result_static_2_027E8680 = r0_static_2_027E8680 - r1_static_2_027E8680;
                ctx.N = (result_static_2_027E8680 & 0x80000000) != 0;
                ctx.Z = result_static_2_027E8680 == 0;
                ctx.C = r0_static_2_027E8680 >= r1_static_2_027E8680;
                ctx.V = (int)((r0_static_2_027E8680 ^ r1_static_2_027E8680) & (r0_static_2_027E8680 ^ result_static_2_027E8680)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                var return_r14 = ctx.R14;
                Funcs.FUN_027E8804(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, return_r14, r34_static_2_027E8680);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // FUN_038050B8 is called with return address 0x027E878C. Its R0 is used as the base of
            // the record filled below.
            ctx.R14 = 0x027E878C;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E878C);
            Funcs.FUN_038050B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E878C)) {
                return;
            }
            L_027E878C:
            NTRModern.ARM7.Scheduler.Cycles += 318;
            // Record fields: 0x82, 0 and 0x15 go to +0, +2 and +4; header bits 8–11 to +6; the
            // word at SP+0x4C to +8; the pointer saved at SP+8 to +0xC; the data size R7 to +0x10;
            // and R10 to +0x12.
            ctx.R1 = 0x82;
            NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            ctx.R1 = 0x0;
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x2, (ushort)(ctx.R1));
            ctx.R1 = 0x15;
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x4, (ushort)(ctx.R1));
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 0x4C);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x6, (ushort)(ctx.R11));
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 0x8, ctx.R1);
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 0x8);
            NTRModern.ARM7.Memory.Write32(ctx.R0 + 0xC, ctx.R1);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x10, (ushort)(ctx.R7));
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x12, (ushort)(ctx.R10));
            // +0x3E gets the low half of the word at SP+4, +0x20 the halfword at R4+0x88, and
            // +0x1A gets R8. Depending on the path taken, R8 is the word from 0x027E8820, the raw
            // stream halfword, or its double.
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 0x4);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x3E, (ushort)(ctx.R1));
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 0x88);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x20, (ushort)(ctx.R1));
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x1A, (ushort)(ctx.R8));
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 0x88);
            // The halfwords at R5+0x30 and R5+0x32 go to +0x40 and +0x42 in that order when the
            // halfword at R4+0x88 is zero, and swapped otherwise.
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0x30);
            {
                var r0_static_2_027E8680 = ctx.R1;
                ctx.Z = r0_static_2_027E8680 == 0;
            }
            ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0x32);
            if (ctx.Z) {
                ctx.R1 = ctx.R2;
            }
            if (!ctx.Z) {
                ctx.R1 = ctx.R3;
            }
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x40, (ushort)(ctx.R1));
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 0x88);
            {
                var r0_static_2_027E8680 = ctx.R1;
                var r2_static_2_027E8680 = 0u;
                var result_static_2_027E8680 = r0_static_2_027E8680 - r2_static_2_027E8680;
                ctx.N = (result_static_2_027E8680 & 0x80000000) != 0;
                ctx.Z = result_static_2_027E8680 == 0;
                ctx.C = r0_static_2_027E8680 >= r2_static_2_027E8680;
                ctx.V = (int)((r0_static_2_027E8680 ^ r2_static_2_027E8680) & (r0_static_2_027E8680 ^ result_static_2_027E8680)) < 0;
            }
            if (!ctx.Z) {
                ctx.R3 = ctx.R2;
            }
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x42, (ushort)(ctx.R3));
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // The record is passed to FUN_0380506C with return address 0x027E8804. FUN_027E8804
            // then runs directly, to test R6 and either start the next pass or unwind the frame.
            ctx.R14 = 0x027E8804;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E8804);
            Funcs.FUN_0380506C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E8804)) {
                return;
            }
            Funcs.FUN_027E8804(ctx);
            return;
        }
    }
}
