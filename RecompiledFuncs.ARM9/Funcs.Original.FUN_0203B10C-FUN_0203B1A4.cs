using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inferred from 0x203B10C
        /// </summary>
        public static void FUN_0203B10C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203B10C);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each resume address is the return point of one call below, its R14 with bit 0
                // cleared. The goto re-enters just after that call, so the push and stack
                // adjustment, which already ran, are not repeated.
                if (Recomp.TakePendingResume(0x0203B116))
                    goto label_0203B116;
                if (Recomp.TakePendingResume(0x0203B128))
                    goto label_0203B128;
                if (Recomp.TakePendingResume(0x0203B13C))
                    goto label_0203B13C;
                if (Recomp.TakePendingResume(0x0203B14C))
                    goto label_0203B14C;
                if (Recomp.TakePendingResume(0x0203B15C))
                    goto label_0203B15C;
                if (Recomp.TakePendingResume(0x0203B176))
                    goto label_0203B176;
            }
            // (mm3 0x0203b10c) push {r4, r5, r6, r7, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B100, 5, true);
            // Pending scheduler events are handled here once per entry; a resume jumps past this
            // check.
            Recomp.NoteBlock(ctx, 0x0203B10C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0203B10C); }
            {
                // Registers go lowest number at the lowest address with r14 at the top, so the pop
                // reads them back at the same offsets. R13 is lowered only after the stores.
                uint temp_base = ctx.R13;
                uint temp_addr = temp_base - 20;
                Write32(temp_addr + 0, ctx.R4);
                Write32(temp_addr + 4, ctx.R5);
                Write32(temp_addr + 8, ctx.R6);
                Write32(temp_addr + 12, ctx.R7);
                Write32(temp_addr + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 5, true);
            }
            // The frame is 0x14 bytes pushed plus 0x1c local, 0x30 in all; the epilogue undoes
            // them in reverse order.
            ctx.R13 = ctx.R13 - 0x14;
            // (mm3 0x0203b10e) sub sp, #0x1c
            ctx.R13 = ctx.R13 - 0x1c;
            // (mm3 0x0203b110) add r4, r0, #0
            {
                uint u = ctx.R0;
                uint v = (uint)(int)0;
                uint r = (uint)(u + v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                // Adding 0 can never carry or overflow, so C and V always come out clear.
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R4 = r;
            }
            // (mm3 0x0203b112) bl FUN_020a532c
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // The return address is the halfword after the 4-byte bl with bit 0 set to mark Thumb;
            // the resume label is the same address without that bit.
            ctx.R14 = 0x0203B117u;
            Recomp.PushActiveCall(0x0203B116);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // During an unwind, carry on only if this call site is the resume target; otherwise
            // return so the unwind reaches the outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B116))
                return;
        label_0203B116:
            // (mm3 0x0203b116) mov r7, sp
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B100, 5, true) + CPUTiming.FetchCycles(0x0203B120, 4, true);
            // R7 is in the pushed set, so it keeps the stack block's address across the calls that
            // overwrite r0–r3.
            ctx.R7 = ctx.R13;
            // (mm3 0x0203b118) str r0, [sp, #8]
            Write32(ctx.R13 + 8, ctx.R0);
            // (mm3 0x0203b11a) str r0, [sp]
            Write32(ctx.R13, ctx.R0);
            // (mm3 0x0203b11c) add r0, r7, #0
            {
                // R0 points at the 16-byte block at sp: [sp] and [sp+8] hold the FUN_020A532C
                // result, and [sp+4] and [sp+0xC] hold the caller's r0. N and Z are left alone
                // because the mov just after sets both.
                uint u = ctx.R7;
                uint v = (uint)(int)0;
                uint r = (uint)(u + v);
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R0 = r;
            }
            // (mm3 0x0203b11e) mov r1, #0
            {
                // Only N and Z change here; C and V keep their values, and the immediate is
                // limited to 8 bits.
                uint v = 0 & 0xFF;
                uint r = (uint)(+v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.R1 = r;
            }
            // (mm3 0x0203b120) str r4, [sp, #0xc]
            Write32(ctx.R13 + 12, ctx.R4);
            // (mm3 0x0203b122) str r4, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R4);
            // (mm3 0x0203b124) bl FUN_02032d04
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 0x0203B129u;
            Recomp.PushActiveCall(0x0203B128);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B128))
                return;
        label_0203B128:
            // (mm3 0x0203b128) lsl r0, r0, #0x10
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B120, 10, true);
            // Shifting left then right by 16 keeps only the low half of the result, so 0x12345678
            // leaves 0x5678 in R2. R5 becomes 0x42 << 6 = 0x1080.
            ctx.R0 = ctx.R0 << 16;
            // (mm3 0x0203b12a) mov r5, #0x42
            ctx.R5 = 0x42;
            // (mm3 0x0203b12c) lsl r5, r5, #6
            ctx.R5 = ctx.R5 << 6;
            // (mm3 0x0203b12e) ldr r6, [pc, #0x4c]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203B17Cu);
            // The literal-pool load is resolved to its value, but the read is still timed at
            // ((0x0203B12E + 4) & ~3) + 0x4C = 0x0203B17C.
            ctx.R6 = 0x0219C0D0u;
            // (mm3 0x0203b130) lsr r2, r0, #0x10
            ctx.R2 = ctx.R0 >> 16;
            // (mm3 0x0203b132) ldr r0, [r6]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
            // (mm3 0x0203b134) mov r1, r5
            ctx.R1 = ctx.R5;
            // (mm3 0x0203b136) add r0, #0x10
            {
                uint u = ctx.R0;
                uint v = (uint)(int)16;
                uint r = (uint)(u + v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R0 = r;
            }
            // (mm3 0x0203b138) bl FUN_020bdc98
            Scheduler.Cycles += CPUTiming.JumpCycles(34331800u, true);
            ctx.R14 = 0x0203B13Du;
            Recomp.PushActiveCall(0x0203B13C);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B13C))
                return;
        label_0203B13C:
            // (mm3 0x0203b13c) add r4, r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B120, 2, true);
            {
                // Z from this copy of the FUN_020BDC98 result drives the beq below; a zero result
                // skips to returning 0.
                uint u = ctx.R0;
                uint v = (uint)(int)0;
                uint r = (uint)(u + v);
                ctx.Z = (r) == 0;
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R4 = r;
            }
            // (mm3 0x0203b13e) beq #0x203b176
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33796470u, true);
                goto label_0203B176;
            }
            // (mm3 0x0203b140) cmp r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B140, 2, true);
            {
                uint u = ctx.R4;
                uint v = (uint)(int)0;
                uint r = (uint)(u - v);
                ctx.Z = (r) == 0;
                ctx.C = (u) >= (v);
                ctx.V = (int)((u ^ v) & (u ^ r)) < 0;
            }
            // (mm3 0x0203b142) beq #0x203b176
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33796470u, true);
                goto label_0203B176;
            }
            // (mm3 0x0203b144) add r0, r7, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B140, 4, true);
            {
                uint u = ctx.R7;
                uint v = (uint)(int)0;
                uint r = (uint)(u + v);
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R0 = r;
            }
            // (mm3 0x0203b146) mov r1, #1
            {
                uint v = 1 & 0xFF;
                uint r = (uint)(+v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.R1 = r;
            }
            // (mm3 0x0203b148) bl FUN_02032d04
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 0x0203B14Du;
            Recomp.PushActiveCall(0x0203B14C);
            // The same stack block is passed again, now with r1 = 1, without being rewritten.
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B14C))
                return;
        label_0203B14C:
            // (mm3 0x0203b14c) lsl r0, r0, #0x10
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B140, 8, true);
            // This is the same 16-bit truncation. The sub below takes R5 from 0x1080 to 0x1010.
            ctx.R0 = ctx.R0 << 16;
            // (mm3 0x0203b14e) lsr r2, r0, #0x10
            ctx.R2 = ctx.R0 >> 16;
            // (mm3 0x0203b150) ldr r0, [r6]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
            // (mm3 0x0203b152) sub r5, #0x70
            ctx.R5 = ctx.R5 - 112;
            // (mm3 0x0203b154) ldr r0, [r0, #0xc]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0xC);
            // (mm3 0x0203b156) add r1, r5, #0
            {
                uint u = ctx.R5;
                uint v = (uint)(int)0;
                uint r = (uint)(u + v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R1 = r;
            }
            // (mm3 0x0203b158) blx FUN_02030c2c
            Scheduler.Cycles += CPUTiming.JumpCycles(33754156u, false);
            ctx.R14 = 0x0203B15Du;
            Recomp.PushActiveCall(0x0203B15C);
            Funcs.FUN_02030C2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B15C))
                return;
        label_0203B15C:
            // (mm3 0x0203b15c) cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B140, 2, true);
            {
                uint u = ctx.R0;
                uint v = (uint)(int)0;
                uint r = (uint)(u - v);
                ctx.Z = (r) == 0;
                ctx.C = (u) >= (v);
                ctx.V = (int)((u ^ v) & (u ^ r)) < 0;
            }
            // (mm3 0x0203b15e) beq #0x203b176
            if (ctx.Z)
            {
                // A zero from FUN_02030C2C skips the copy and the call. Both paths meet at
                // 0x0203B176, which always returns 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(33796470u, true);
            }
            else
            {
                // (mm3 0x0203b160) ldr r1, [r0, #4]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B160, 11, true);
                // This copies the words at +4, +8 and +0xC of the FUN_02030C2C result to sp+0x10,
                // sp+0x14 and sp+0x18.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
                // (mm3 0x0203b162) str r1, [sp, #0x10]
                Write32(ctx.R13 + 16, ctx.R1);
                // (mm3 0x0203b164) ldr r1, [r0, #8]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8);
                // (mm3 0x0203b166) str r1, [sp, #0x14]
                Write32(ctx.R13 + 20, ctx.R1);
                // (mm3 0x0203b168) ldr r0, [r0, #0xc]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0xC);
                // (mm3 0x0203b16a) add r1, sp, #0x10
                ctx.R1 = ctx.R13 + 16;
                // (mm3 0x0203b16c) str r0, [sp, #0x18]
                Write32(ctx.R13 + 24, ctx.R0);
                // (mm3 0x0203b16e) add r0, r4, #0
                {
                    uint u = ctx.R4;
                    uint v = (uint)(int)0;
                    uint r = (uint)(u + v);
                    ctx.N = ((int)r < 0);
                    ctx.Z = (r) == 0;
                    ctx.C = (r) < (u);
                    ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                    ctx.R0 = r;
                }
                // (mm3 0x0203b170) ldr r2, [r0]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // (mm3 0x0203b172) ldr r2, [r2, #0x18]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 0x18);
                // (mm3 0x0203b174) blx r2
                {
                    uint __target_addr = ctx.R2;
                    // Bit 0 of the target selects Thumb timing; LookupFunc dispatches on the full
                    // address.
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target_addr, (__target_addr & 1) != 0);
                    ctx.R14 = 0x0203B177u;
                    Recomp.LookupFunc(__target_addr)(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B176))
                    return;
            }
        label_0203B176:
            // (mm3 0x0203b176) mov r0, #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203B160, 3, true);
            {
                uint v = 0 & 0xFF;
                uint r = (uint)(+v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.R0 = r;
            }
            // (mm3 0x0203b178) add sp, #0x1c
            ctx.R13 = ctx.R13 + 28;
            // (mm3 0x0203b17a) pop {r4, r5, r6, r7, pc}
            uint __saved_lr;
            {
                uint temp_base = ctx.R13;
                uint temp_addr = temp_base;
                ctx.R4 = Read32(temp_addr);
                ctx.R5 = Read32(temp_addr + 4);
                ctx.R6 = Read32(temp_addr + 8);
                ctx.R7 = Read32(temp_addr + 12);
                __saved_lr = Read32(temp_addr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 5, false);
                ctx.R13 = temp_base + 20;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(__saved_lr, (__saved_lr & 1) != 0);
            // A popped address equal to the entry R14 (Thumb bit ignored) is a plain return. Any
            // other value is a jump. The pop's own address loops back to it, any other address
            // inside this routine throws, and an address outside runs through IndirectJump and
            // then TailJump with the R14 held before that jump.
            if ((__saved_lr & ~1u) != returnAddress)
            {
                if ((__saved_lr & ~1u) == 0x203b176)
                    goto label_0203B176;
                else if ((__saved_lr & ~1u) >= 0x203b10e && (__saved_lr & ~1u) <= 0x203b17f)
                    throw Recomp.JumpError("FUN_0203B10C", 0x0203B17Au, __saved_lr);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, __saved_lr);
                Recomp.TailJump(ctx, savedLR, returnAddress);
            }
            // Bit 5 of CPSR, the Thumb state, is replaced by bit 0 of the return address; the other
            // bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__saved_lr & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Inferred from 0x203B180
        /// </summary>
        public static void FUN_0203B180(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203B180);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203B18A))
                    goto label_0203B18A;
                if (Recomp.TakePendingResume(0x0203B1A2))
                    goto label_0203B1A2;
            }
            // (mm3 0x0203b180) push {r3, r4, r5, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B180, 5, true);
            Recomp.NoteBlock(ctx, 0x0203B180);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0203B180); }
            {
                uint temp_base = ctx.R13;
                uint temp_addr = temp_base - 16;
                // Pushing r3 only reserves the word at [sp]. The str at 0x0203b192 overwrites that
                // slot with a fifth argument, so when the branch is taken the pop loads r3 with
                // [r4+0x54] rather than the caller's r3.
                Write32(temp_addr + 0, ctx.R3);
                Write32(temp_addr + 4, ctx.R4);
                Write32(temp_addr + 8, ctx.R5);
                Write32(temp_addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 4, true);
            }
            ctx.R13 = ctx.R13 - 0x10;
            // (mm3 0x0203b182) mov r4, r0
            ctx.R4 = ctx.R0;
            // (mm3 0x0203b184) add r0, #0x4c
            {
                // R4 keeps the object pointer, and FUN_02029164 receives the address of its field
                // at +0x4C.
                uint u = ctx.R0;
                uint v = (uint)(int)76;
                uint r = (uint)(u + v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R0 = r;
            }
            // (mm3 0x0203b186) blx FUN_02029164
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 0x0203B18Bu;
            Recomp.PushActiveCall(0x0203B18A);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B18A))
                return;
        label_0203B18A:
            // (mm3 0x0203b18a) ldr r1, [r4, #0x68]
            // (mm3 0x0203b18c) cmp r1, #0
            // (mm3 0x0203b18e) beq #0x203b1a2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B180, 3, true);
            // Three instructions are handled in one block with a single fetch charge. A zero at
            // [r4+0x68] skips the call and goes straight to the pop.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x68);
            {
                uint u = ctx.R1;
                uint v = (uint)(int)0;
                uint r = (uint)(u - v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.C = (u) >= (v);
                ctx.V = (int)((u ^ v) & (u ^ r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33796514u, true);
            }
            else
            {
                // (mm3 0x0203b190) ldr r0, [r4, #0x54]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B180, 8, true) + CPUTiming.FetchCycles(0x0203B1A0, 1, true);
                // The arguments for FUN_0203134C are r0 = [r4+0x10], r1 = [r4+0x68] (nonzero
                // here), r2 = [r4+0x4C] and r3 = [r4+0x50] + [r4+0x60], with a fifth on the stack
                // = [r4+0x54].
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x54);
                // (mm3 0x0203b192) str r0, [sp]
                Write32(ctx.R13, ctx.R0);
                // (mm3 0x0203b194) ldr r5, [r4, #0x50]
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x50);
                // (mm3 0x0203b196) ldr r3, [r4, #0x60]
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x60);
                // (mm3 0x0203b198) ldr r0, [r4, #0x10]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x10);
                // (mm3 0x0203b19a) ldr r2, [r4, #0x4c]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4C);
                // (mm3 0x0203b19c) add r3, r5, r3
                {
                    uint u = ctx.R5;
                    uint v = ctx.R3;
                    uint r = (uint)(u + v);
                    ctx.N = ((int)r < 0);
                    ctx.Z = (r) == 0;
                    ctx.C = (r) < (u);
                    ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                    ctx.R3 = r;
                }
                // (mm3 0x0203b19e) blx FUN_0203134c
                Scheduler.Cycles += CPUTiming.JumpCycles(33755980u, false);
                ctx.R14 = 0x0203B1A3u;
                Recomp.PushActiveCall(0x0203B1A2);
                Funcs.FUN_0203134C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B1A2))
                    return;
            }
        label_0203B1A2:
            // (mm3 0x0203b1a2) pop {r3, r4, r5, pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203B1A0, 1, true);
            uint __saved_lr;
            {
                uint temp_base = ctx.R13;
                uint temp_addr = temp_base;
                ctx.R3 = Read32(temp_addr);
                ctx.R4 = Read32(temp_addr + 4);
                ctx.R5 = Read32(temp_addr + 8);
                __saved_lr = Read32(temp_addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 4, false);
                ctx.R13 = temp_base + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(__saved_lr, (__saved_lr & 1) != 0);
            if ((__saved_lr & ~1u) != returnAddress)
            {
                // The exit checks follow FUN_0203B10C's pattern, with the pop at 0x0203B1A2 and
                // the in-routine range 0x0203B182–0x0203B1A3.
                if ((__saved_lr & ~1u) == 0x203b1a2)
                    goto label_0203B1A2;
                else if ((__saved_lr & ~1u) >= 0x203b182 && (__saved_lr & ~1u) <= 0x203b1a3)
                    throw Recomp.JumpError("FUN_0203B180", 0x0203B1A2u, __saved_lr);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, __saved_lr);
                Recomp.TailJump(ctx, savedLR, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__saved_lr & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Inferred from 0x203B1A4
        /// </summary>
        public static void FUN_0203B1A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203B1A4);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203B1AE))
                    goto label_0203B1AE;
                if (Recomp.TakePendingResume(0x0203B1C0))
                    goto label_0203B1C0;
                if (Recomp.TakePendingResume(0x0203B1C4))
                    goto label_0203B1C4;
            }
            // (mm3 0x0203b1a4) push {r4, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B1A0, 5, true);
            Recomp.NoteBlock(ctx, 0x0203B1A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0203B1A4); }
            {
                uint temp_base = ctx.R13;
                uint temp_addr = temp_base - 8;
                Write32(temp_addr + 0, ctx.R4);
                Write32(temp_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 2, true);
            }
            ctx.R13 = ctx.R13 - 0x8;
            // (mm3 0x0203b1a6) sub sp, #0x10
            ctx.R13 = ctx.R13 - 0x10;
            // (mm3 0x0203b1a8) add r4, r0, #0
            {
                uint u = ctx.R0;
                uint v = (uint)(int)0;
                uint r = (uint)(u + v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R4 = r;
            }
            // (mm3 0x0203b1aa) bl FUN_020a532c
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 0x0203B1AFu;
            Recomp.PushActiveCall(0x0203B1AE);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B1AE))
                return;
        label_0203B1AE:
            // (mm3 0x0203b1ae) mov r1, sp
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B1A0, 9, true);
            // The stack block has the same layout as in FUN_0203B10C, four words in 0x10 bytes of
            // locals: the FUN_020A532C result at [sp] and [sp+8], and the caller's r0 at [sp+4]
            // and [sp+0xC].
            ctx.R1 = ctx.R13;
            // (mm3 0x0203b1b0) str r0, [sp, #8]
            Write32(ctx.R13 + 8, ctx.R0);
            // (mm3 0x0203b1b2) str r0, [sp]
            Write32(ctx.R13, ctx.R0);
            // (mm3 0x0203b1b4) add r0, r1, #0
            {
                uint u = ctx.R1;
                uint v = (uint)(int)0;
                uint r = (uint)(u + v);
                ctx.C = (r) < (u);
                ctx.V = (int)((u ^ r) & (v ^ r)) < 0;
                ctx.R0 = r;
            }
            // (mm3 0x0203b1b6) mov r1, #0
            {
                uint v = 0 & 0xFF;
                uint r = (uint)(+v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.R1 = r;
            }
            // (mm3 0x0203b1b8) str r4, [sp, #0xc]
            Write32(ctx.R13 + 12, ctx.R4);
            // (mm3 0x0203b1ba) str r4, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R4);
            // (mm3 0x0203b1bc) bl FUN_02032d04
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 0x0203B1C1u;
            Recomp.PushActiveCall(0x0203B1C0);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B1C0))
                return;
        label_0203B1C0:
            // (mm3 0x0203b1c0) bl FUN_02061890
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B1C0, 2, true);
            // FUN_02061890 is called with whatever R0 FUN_02032D04 returned; this routine itself
            // always returns 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(33953936u, true);
            ctx.R14 = 0x0203B1C5u;
            Recomp.PushActiveCall(0x0203B1C4);
            Funcs.FUN_02061890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B1C4))
                return;
        label_0203B1C4:
            // (mm3 0x0203b1c4) mov r0, #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203B1C0, 3, true);
            {
                uint v = 0 & 0xFF;
                uint r = (uint)(+v);
                ctx.N = ((int)r < 0);
                ctx.Z = (r) == 0;
                ctx.R0 = r;
            }
            // (mm3 0x0203b1c6) add sp, #0x10
            ctx.R13 = ctx.R13 + 16;
            // (mm3 0x0203b1c8) pop {r4, pc}
            uint __saved_lr;
            {
                uint temp_base = ctx.R13;
                uint temp_addr = temp_base;
                ctx.R4 = Read32(temp_addr);
                __saved_lr = Read32(temp_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 2, false);
                ctx.R13 = temp_base + 8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(__saved_lr, (__saved_lr & 1) != 0);
            if ((__saved_lr & ~1u) != returnAddress)
            {
                // There is no loop-back case here, so any popped address from 0x0203B1A6 to
                // 0x0203B1C9 other than the return address throws.
                if ((__saved_lr & ~1u) >= 0x203b1a6 && (__saved_lr & ~1u) <= 0x203b1c9)
                    throw Recomp.JumpError("FUN_0203B1A4", 0x0203B1C8u, __saved_lr);
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, __saved_lr);
                Recomp.TailJump(ctx, savedLR, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__saved_lr & 1) << 5), 0xFF);
        }
    }
}
