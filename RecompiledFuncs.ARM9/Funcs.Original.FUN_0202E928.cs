/*
 * Emulates a Thumb routine: R0 points to a record whose word at +4 is a source object and whose
 * word at +0 is a target object. It fills target fields at offsets 20 through 40 with bits and
 * sizes taken from halfwords at +4 and +6 of a descriptor found through source+28. It then
 * optionally stores a 13-bit value at target+28, read through the pointer at source+32. Registers
 * R1–R7 and R14 are pushed on the emulated stack on entry and popped by one of two pop blocks that
 * share the same return and dispatch logic. Cycle costs accumulate in Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// On entry R0 holds the record address, R13 the emulated stack pointer and R14 the return
        /// address, with bit 0 as the Thumb flag. R1–R7 come back from the stack on return, but R0
        /// and the flags are not preserved.
        /// </summary>
        public static void FUN_0202E928(RecompContext ctx) {
            Recomp.NoteEntry(0x0202e928);

            // Return address with the Thumb bit masked off; a popped target equal to it is treated
            // as a plain return to the caller rather than a jump to dispatch.
            var linkAddr = ctx.R14 & ~1u;

            // When a resume is pending, control enters at the matching inner label instead of the
            // top; entering at 0x0202e9e8 runs only the pop, so it depends on a frame already
            // pushed on the emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202e9e2)) goto L_0x0202e9e2;
                if (Recomp.TakePendingResume(0x0202e9e8)) goto resume_0x0202e9e8;
            }

            // === Block 0x0202e928 ===
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e920, 4, true);
            Recomp.NoteBlock(ctx, 0x0202e928);
            // Pending scheduler events are serviced once accumulated cycles reach the next event
            // time; this entry block is the only place in the routine that checks.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0202e928);
            }
            // push {r1, r2, r3, r4, r5, r6, r7, lr}
            {
                // Frame after the push: [SP] = R1, [SP+4] = R2 up to [SP+24] = R7 and [SP+28] =
                // R14. Both pops read the same offsets back, so the two layouts must stay matched.
                uint __tmp = ctx.R13;
                uint __addr = __tmp - 32;
                Memory.Write32(__addr, ctx.R1);
                Memory.Write32(__addr + 4, ctx.R2);
                Memory.Write32(__addr + 8, ctx.R3);
                Memory.Write32(__addr + 12, ctx.R4);
                Memory.Write32(__addr + 16, ctx.R5);
                Memory.Write32(__addr + 20, ctx.R6);
                Memory.Write32(__addr + 24, ctx.R7);
                Memory.Write32(__addr + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 8, true);
                ctx.R13 = __tmp - 32;
            }
            // ldr_r12 r3,[r0, #4]
            ctx.R3 = Loads.Word(ctx.R0 + 4);
            // cmp_imm r3,#0
            {
                // Compare against zero; only Z is consumed, by the branch that skips every write
                // when the pointer at record+4 is null.
                uint __a = ctx.R3;
                uint __val = 0;
                uint __rn = __a - __val;
                ctx.N = (int)__rn < 0;
                ctx.Z = __rn == 0;
                ctx.C = __a >= __val;
                ctx.V = (int)((__a ^ __val) & (__a ^ __rn)) < 0;
            }

            // === Block 0x0202e92e ===
            // beq 0x0202e9e8
            if (ctx.Z) {
                // A taken branch charges only the jump cost, while the fall-through path below
                // charges the fetch cost of its whole straight-line run at once.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e9e8, true);
                goto resume_0x0202e9e8;
            }
            // One sum covers the fall-through run: fetch cycles for each 32-byte window from
            // 0x0202e920 to 0x0202e9c0, with the count fetched from each window, plus 2 extra
            // cycles.
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0202e920, 8, true) + CPUTiming.FetchCycles(0x0202e940, 16, true) + CPUTiming.FetchCycles(0x0202e960, 16, true) + CPUTiming.FetchCycles(0x0202e980, 16, true) + CPUTiming.FetchCycles(0x0202e9a0, 16, true) + CPUTiming.FetchCycles(0x0202e9c0, 9, true);

            // === Block 0x0202e930 ===
            // ldr_r12 r2,[r0]
            ctx.R2 = Loads.Word(ctx.R0);
            // ldr_r12 r1,[r3, #28]
            ctx.R1 = Loads.Word(ctx.R3 + 28);
            // ldr_r12 r0,[r2, #20]
            ctx.R0 = Loads.Word(ctx.R2 + 20);
            // Charges the read of the literal word at this address that supplies the 32-bit
            // constant loaded just after; the later ReadWordCycles lines follow the same pattern.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e9ec);
            // mov32 r4,#4294901760
            ctx.R4 = 0xffff0000;
            // mov r5,r0
            ctx.R5 = ctx.R0;
            // ldrh_r12 r0,[r1, #4]
            ctx.R0 = Loads.Halfword(ctx.R1 + 4);
            // and r5,r5,r4
            ctx.R5 = ctx.R5 & ctx.R4;
            // orr r5,r5,r0
            ctx.R5 = ctx.R5 | ctx.R0;
            // Word at target+20 gets the halfword at descriptor+4 as its low 16 bits and has bit
            // 23 cleared. Bits 16–19 and 30–31 of the old word survive every mask that follows.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e9f0);
            // mov32 r0,#4287627263
            ctx.R0 = 0xff7fffff;
            // and r5,r5,r0
            ctx.R5 = ctx.R5 & ctx.R0;
            // ldrh_r12 r0,[r1, #6]
            ctx.R0 = Loads.Halfword(ctx.R1 + 6);
            // lsl r6,r0,#26
            ctx.R6 = ctx.R0 << 26;
            // lsr r6,r6,#29
            ctx.R6 = ctx.R6 >> 29;
            // lsl r6,r6,#29
            ctx.R6 = ctx.R6 << 29;
            // lsr r6,r6,#9
            ctx.R6 = ctx.R6 >> 9;
            // orr r6,r6,r5
            ctx.R6 = ctx.R6 | ctx.R5;
            // Fields of the halfword at descriptor+6 are isolated by shifting left to drop the
            // higher bits and then right to drop the lower ones; here bits 6–8 are moved to bits
            // 23–25.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e9f4);
            // mov32 r5,#4236247039
            ctx.R5 = 0xfc0fffff;
            // lsl r7,r0,#29
            ctx.R7 = ctx.R0 << 29;
            // and r5,r5,r6
            ctx.R5 = ctx.R5 & ctx.R6;
            // lsl r6,r0,#23
            ctx.R6 = ctx.R0 << 23;
            // lsr r6,r6,#29
            ctx.R6 = ctx.R6 >> 29;
            // lsl r6,r6,#29
            ctx.R6 = ctx.R6 << 29;
            // lsr r6,r6,#6
            ctx.R6 = ctx.R6 >> 6;
            // orr r6,r6,r5
            ctx.R6 = ctx.R6 | ctx.R5;
            // Mask 0xe3ffffff clears bits 26–28, which then receive bits 0–2 of the halfword.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e9f8);
            // mov32 r5,#3825205247
            ctx.R5 = 0xe3ffffff;
            // lsr r7,r7,#29
            ctx.R7 = ctx.R7 >> 29;
            // lsl r7,r7,#29
            ctx.R7 = ctx.R7 << 29;
            // lsl r0,r0,#22
            ctx.R0 = ctx.R0 << 22;
            // lsr r0,r0,#31
            ctx.R0 = ctx.R0 >> 31;
            // lsl r0,r0,#31
            ctx.R0 = ctx.R0 << 31;
            // and r6,r6,r5
            ctx.R6 = ctx.R6 & ctx.R5;
            // lsr r7,r7,#3
            ctx.R7 = ctx.R7 >> 3;
            // orr r7,r7,r6
            ctx.R7 = ctx.R7 | ctx.R6;
            // Bit 29 is cleared and set from bit 9 of the halfword before the word goes back to
            // target+20. The word at target+24 then keeps bits 16–19 and 30–31, gets 0xffff in its
            // low half and has bits 20–29 all set; for example, an old value of 0x12345678 becomes
            // 0x3ff4ffff.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e9fc);
            // mov32 r6,#3758096383
            ctx.R6 = 0xdfffffff;
            // lsr r0,r0,#2
            ctx.R0 = ctx.R0 >> 2;
            // and r6,r6,r7
            ctx.R6 = ctx.R6 & ctx.R7;
            // orr r0,r0,r6
            ctx.R0 = ctx.R0 | ctx.R6;
            // str_r12 r0,[r2, #20]
            Memory.Write32(ctx.R2 + 20, ctx.R0);
            // ldr_r12 r0,[r2, #24]
            ctx.R0 = Loads.Word(ctx.R2 + 24);
            // mov r6,r0
            ctx.R6 = ctx.R0;
            // and r6,r6,r4
            ctx.R6 = ctx.R6 & ctx.R4;
            // lsr r0,r4,#16
            ctx.R0 = ctx.R4 >> 16;
            // mov r4,r6
            ctx.R4 = ctx.R6;
            // orr r4,r4,r0
            ctx.R4 = ctx.R4 | ctx.R0;
            // asr r0,r5,#6
            ctx.R0 = (uint)((int)ctx.R5 >> 6);
            // and r0,r0,r4
            ctx.R0 = ctx.R0 & ctx.R4;
            // mov r4,#7
            ctx.R4 = 7;
            // mov r6,r0
            ctx.R6 = ctx.R0;
            // lsl r4,r4,#20
            ctx.R4 = ctx.R4 << 20;
            // orr r6,r6,r4
            ctx.R6 = ctx.R6 | ctx.R4;
            // asr r0,r5,#3
            ctx.R0 = (uint)((int)ctx.R5 >> 3);
            // and r6,r6,r0
            ctx.R6 = ctx.R6 & ctx.R0;
            // lsl r0,r4,#3
            ctx.R0 = ctx.R4 << 3;
            // orr r0,r0,r6
            ctx.R0 = ctx.R0 | ctx.R6;
            // and r5,r5,r0
            ctx.R5 = ctx.R5 & ctx.R0;
            // lsl r0,r4,#6
            ctx.R0 = ctx.R4 << 6;
            // mov r4,r5
            ctx.R4 = ctx.R5;
            // orr r4,r4,r0
            ctx.R4 = ctx.R4 | ctx.R0;
            // mov r0,#2
            ctx.R0 = 2;
            // lsl r0,r0,#28
            ctx.R0 = ctx.R0 << 28;
            // orr r0,r0,r4
            ctx.R0 = ctx.R0 | ctx.R4;
            // str_r12 r0,[r2, #24]
            Memory.Write32(ctx.R2 + 24, ctx.R0);
            // ldrh_r12 r4,[r1, #6]
            ctx.R4 = Loads.Halfword(ctx.R1 + 6);
            // movs r0,#8
            ctx.R0 = 8;
            // movs r5,#8
            ctx.R5 = 8;
            // lsl r4,r4,#26
            ctx.R4 = ctx.R4 << 26;
            // lsr r4,r4,#29
            {
                // Carry takes bit 28, the last bit shifted out. R4 ends as bits 3–5 of the
                // descriptor halfword (0–7), and 8 shifted left by it is stored as the halfword at
                // target+32, ranging from 8 to 1024; for example, a field value of 2 gives 32.
                uint __old = ctx.R4;
                ctx.C = (__old & 0x10000000) != 0;
                ctx.R4 = __old >> 29;
            }
            // lsls r5,r4
            ctx.R5 = Shifter.LSL(ctx.R5, ctx.R4 & 0xff);
            // strh_r12 r5,[r2, #32]
            Memory.Write16(ctx.R2 + 32, (ushort)(ctx.R5));
            // ldrh_r12 r1,[r1, #6]
            ctx.R1 = Loads.Halfword(ctx.R1 + 6);
            // movs r4,#8
            ctx.R4 = 8;
            // lsls r0,r0,#9
            ctx.R0 = ctx.R0 << 9;
            // lsl r1,r1,#23
            ctx.R1 = ctx.R1 << 23;
            // lsr r1,r1,#29
            {
                // Same steps for bits 6–8, re-read from descriptor+6, produce the halfword at
                // target+34. R0 now holds 8 << 9 = 0x1000, which is stored as words at target+36
                // and target+40.
                uint __old = ctx.R1;
                ctx.C = (__old & 0x10000000) != 0;
                ctx.R1 = __old >> 29;
            }
            // lsls r4,r1
            ctx.R4 = Shifter.LSL(ctx.R4, ctx.R1 & 0xff);
            // strh_r12 r4,[r2, #34]
            Memory.Write16(ctx.R2 + 34, (ushort)(ctx.R4));
            // str_r12 r0,[r2, #36]
            Memory.Write32(ctx.R2 + 36, ctx.R0);
            // str_r12 r0,[r2, #40]
            Memory.Write32(ctx.R2 + 40, ctx.R0);
            // ldr_r12 r0,[r3, #32]
            ctx.R0 = Loads.Word(ctx.R3 + 32);
            // cmp_imm r0,#0
            {
                // Z shows whether the pointer at source+32 is null; if it is, target+28 is left
                // untouched and the routine goes to the pop.
                uint __a = ctx.R0;
                uint __val = 0;
                uint __rn = __a - __val;
                ctx.N = (int)__rn < 0;
                ctx.Z = __rn == 0;
                ctx.C = __a >= __val;
                ctx.V = (int)((__a ^ __val) & (__a ^ __rn)) < 0;
            }

            // === Block 0x0202e9d0 ===
            // beq 0x0202e9e8
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e9e8, true);
                goto resume_0x0202e9e8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e9c0, 4, true);

            // === Block 0x0202e9d2 ===
            // ldrh_r12 r0,[r0, #4]
            ctx.R0 = Loads.Halfword(ctx.R0 + 4);
            // lsl r1,r0,#18
            ctx.R1 = ctx.R0 << 18;
            // lsr r1,r1,#31
            ctx.R1 = ctx.R1 >> 31;
            // R1 is bit 13 of the halfword at +4 of that object; Z is set explicitly because the
            // branch below reads only Z.
            ctx.Z = ctx.R1 == 0;
            // beq 0x0202e9e2
            if (ctx.Z) {
                // Bit 13 clear: the low 13 bits are stored unscaled at the label below.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e9e2, true);
                goto L_0x0202e9e2;
            }
            // Bit 13 set: the fetch cost for this short path is charged here.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202e9c0, 3, true) + CPUTiming.FetchCycles(0x0202e9e0, 1, true);

            // === Block 0x0202e9da ===
            // lsl r0,r0,#19
            ctx.R0 = ctx.R0 << 19;
            // lsr r0,r0,#18
            {
                // Shifting left 19 and then right 18 keeps the low 13 bits and doubles them; for
                // example, a halfword of 0x2005 stores 10 at target+28. C gets bit 17 of the
                // shifted value.
                uint __val = ctx.R0;
                uint __amt = 18;
                uint __res = __amt >= 32 ? 0 : __val >> (int)__amt;
                if (__amt < 32) ctx.C = (__val & (1u << (int)(__amt - 1))) != 0;
                else ctx.C = false;
                ctx.R0 = __res;
                ctx.Z = __res == 0; ctx.N = (__res & 0x80000000) != 0;
            }
            // strh_r12 r0,[r2, #28]
            Memory.Write16(ctx.R2 + 28, (ushort)(ctx.R0));
            // pop {r1, r2, r3, r4, r5, r6, r7, pc}
            {
                // First of the two pops, reached only on the bit-13-set path; it restores R1–R7
                // from the frame and takes the saved R14 as the branch target.
                uint __sp = ctx.R13;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 8, false);
                ctx.R1 = Memory.Read32(__sp);
                ctx.R2 = Memory.Read32(__sp + 4);
                ctx.R3 = Memory.Read32(__sp + 8);
                ctx.R4 = Memory.Read32(__sp + 12);
                ctx.R5 = Memory.Read32(__sp + 16);
                ctx.R6 = Memory.Read32(__sp + 20);
                ctx.R7 = Memory.Read32(__sp + 24);
                uint __target = Memory.Read32(__sp + 28);
                ctx.R13 = __sp + 32;
                // The jump cost depends on the target's Thumb bit, which is bit 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                // Plain return: CPSR bit 5, the Thumb bit, is set from bit 0 of R14 using write
                // mask 0xff, and the method returns.
                if ((__target & ~1u) == linkAddr) {
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xff); return;
                }
                // Any other target is dispatched. The two inner labels are jumped to directly,
                // other addresses inside this routine's range raise a jump error, and addresses
                // outside it go through IndirectJump followed by TailJump.
                switch (__target & ~1u) {
                    case 0x0202e9e2: goto L_0x0202e9e2;
                    case 0x0202e9e8: goto resume_0x0202e9e8;
                    default:
                        if ((__target & ~1u) is >= 0x0202e92a and <= 0x0202e9ff) {
                            throw Recomp.JumpError("FUN_0202E928", 0x0202e9e0, __target);
                        }
                        // R14 is captured before IndirectJump receives ctx, so TailJump gets the
                        // link value held at dispatch time.
                        uint __link = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __link, linkAddr);
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xff);
                        return;
                }
            }
            // Reached from the bit-13-clear branch or a resume; stores the low 13 bits unchanged,
            // so a halfword of 0x0005 stores 5.
            L_0x0202e9e2:

            // === Block 0x0202e9e2 ===
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e9e0, 3, true);
            // lsl r0,r0,#19
            ctx.R0 = ctx.R0 << 19;
            // lsr r0,r0,#19
            {
                // Shifting left 19 and then right 19 clears bits 13 and up; C gets bit 18 of the
                // shifted value, and N is always clear here.
                uint __val = ctx.R0;
                uint __amt = 19;
                uint __res = __amt >= 32 ? 0 : __val >> (int)__amt;
                if (__amt < 32) ctx.C = (__val & (1u << (int)(__amt - 1))) != 0;
                else ctx.C = false;
                ctx.R0 = __res;
                ctx.Z = __res == 0; ctx.N = (__res & 0x80000000) != 0;
            }
            // strh_r12 r0,[r2, #28]
            Memory.Write16(ctx.R2 + 28, (ushort)(ctx.R0));

            // === Block 0x0202e9e8 ===
            resume_0x0202e9e8:
            L_0x0202e9e8:
            do {
                // Shared exit for both null-pointer branches, the resume entry and the 13-bit
                // store. The do/while(false) lets the dispatch path jump to finished and reach the
                // CPSR write after the loop.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202e9e0, 1, true);
                // pop {r1, r2, r3, r4, r5, r6, r7, pc}
                {
                    uint __sp = ctx.R13;
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 8, false);
                    ctx.R1 = Memory.Read32(__sp);
                    ctx.R2 = Memory.Read32(__sp + 4);
                    ctx.R3 = Memory.Read32(__sp + 8);
                    ctx.R4 = Memory.Read32(__sp + 12);
                    ctx.R5 = Memory.Read32(__sp + 16);
                    ctx.R6 = Memory.Read32(__sp + 20);
                    ctx.R7 = Memory.Read32(__sp + 24);
                    uint __target = Memory.Read32(__sp + 28);
                    ctx.R13 = __sp + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    if ((__target & ~1u) == linkAddr) {
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xff); return;
                    }
                    switch (__target & ~1u) {
                        case 0x0202e9e2: goto L_0x0202e9e2;
                        case 0x0202e9e8: goto resume_0x0202e9e8;
                        default:
                            if ((__target & ~1u) is >= 0x0202e92a and <= 0x0202e9ff) {
                                // The jump error reports 0x0202e9e8, this pop's address, where the
                                // first pop reports 0x0202e9e0.
                                throw Recomp.JumpError("FUN_0202E928", 0x0202e9e8, __target);
                            }
                            uint __link = ctx.R14;
                            Recomp.IndirectJump(ctx, __target);
                            Recomp.TailJump(ctx, __link, linkAddr);
                            goto finished;
                    }
                }
                finished:;
            } while (false);

            // Reached only after an external dispatch; it sets the Thumb bit from R14 the same way
            // a plain return does.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xff);
        }
    }
}
