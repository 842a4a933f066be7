using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Fills fields at r0+96..120 from r1-r3 and stacked arguments, and may call
            /// FUN_0202BB48. Blocks bb0 and bb1 can also be entered by resume or by a popped return
            /// target.
            /// </summary>
            public static void FUN_0202BDDC(RecompContext ctx) {
                // [HIGH] Function entry
                Recomp.NoteEntry(0x0202BDDCu);
                // Caller's return address without the Thumb bit, compared against the popped pc to
                // spot a normal return.
                uint __returnThumbBit = ctx.R14 & 0xFFFFFFFEu;
                // Resuming jumps straight to a block, skipping the entry cycle charge and the
                // push.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0202BDFAu)) goto bb0; if (Recomp.TakePendingResume(0x0202BE1Cu)) goto bb1; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BDC0u, 2, true) + CPUTiming.FetchCycles(0x0202BDE0u, 12, true);
                Recomp.NoteBlock(ctx, 0x0202BDDCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202BDDCu); }

                // push { r3, r4, r5, lr }
                uint addr = ctx.R13;
                // Lowest slot of the push: r3 goes lowest and lr highest, at tmp+12, which the pop
                // below reads back in the same order.
                uint tmp = addr - 16;
                Memory.Write32(tmp, ctx.R3);
                Memory.Write32(tmp + 4, ctx.R4);
                Memory.Write32(tmp + 8, ctx.R5);
                Memory.Write32(tmp + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 4, true);
                ctx.R13 = addr - 16;

                // ldr r5, [r0, #100] r5 <- mem[r0 + 100]
                ctx.R5 = Loads.Word(ctx.R0 + 100);

                // mov r4, #1 r4 <- 1
                ctx.R4 = 1;

                // bic r5, r5, r4 r5 <- r5 & ~r4
                ctx.R5 &= ~ctx.R4;

                // mov r4, #1 r4 <- 1
                ctx.R4 = 1;

                // orr r5, r5, r4 r5 <- r5 | r4
                ctx.R5 |= ctx.R4;

                // str r1, [r0, #104] mem[r0 + 104] <- r1
                Memory.Write32(ctx.R0 + 104, ctx.R1);

                // ldr r1, [sp, #0x10] r1 <- mem[sp + 0x10]
                ctx.R1 = Loads.Word(ctx.R13 + 16);

                // str r5, [r0, #100] mem[r0 + 100] <- r5
                Memory.Write32(ctx.R0 + 100, ctx.R5);

                // str r2, [r0, #108] mem[r0 + 108] <- r2
                Memory.Write32(ctx.R0 + 108, ctx.R2);

                // str r3, [r0, #120] mem[r0 + 120] <- r3
                Memory.Write32(ctx.R0 + 120, ctx.R3);

                // str r1, [r0, #116] mem[r0 + 116] <- r1
                Memory.Write32(ctx.R0 + 116, ctx.R1);

                // cmp r3, #3 flags <- r3 - 3
                ctx.Z = ((ctx.R3 - 3) == 0);

                // beq 0x0202BDFA if (ctx.Z) { pc <- 0x0202BDFA }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BDFAu, true); }

                // mov r4, #0 r4 <- 0
                else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BDE0u, 1, true); ctx.R4 = 0; }

                // r4 is 1 only when r3 was 3, otherwise 0. Below, it becomes bit 5 of the word at
                // r0+100: 1<<31>>26 = 0x20.
                bb0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BDE0u, 3, true) + CPUTiming.FetchCycles(0x0202BE00u, 11, true);

                // ldr r2, [r0, #100] r2 <- mem[r0 + 100]
                ctx.R2 = Loads.Word(ctx.R0 + 100);

                // mov r1, #32 r1 <- 32
                ctx.R1 = 32;

                // bic r2, r2, r1 r2 <- r2 & ~r1
                ctx.R2 &= ~ctx.R1;

                // lsl r1, r4, #0x1f r1 <- (r4 << 31)
                ctx.R1 = ctx.R4 << 31;

                // lsr r1, r1, #0x1a r1 <- (r1 >> 26)
                ctx.R1 = ctx.R1 >> 26;

                // orr r2, r2, r1 r2 <- r2 | r1
                ctx.R2 |= ctx.R1;

                // ldr r1, =0xFFFFFE7F r1 <- ~0x180
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202BE20u);
                // 0xFFFFFE7F, which clears bits 7 and 8 of the merged flag word.
                ctx.R1 = 4294966911;

                // and r1, r1, r2 r1 <- r1 & r2
                ctx.R1 &= ctx.R2;

                // str r1, [r0, #100] mem[r0 + 100] <- r1
                Memory.Write32(ctx.R0 + 100, ctx.R1);

                // ldr r1, [sp, #0x18] r1 <- mem[sp + 0x18]
                ctx.R1 = Loads.Word(ctx.R13 + 24);

                // str r1, [r0, #96] mem[r0 + 96] <- r1
                Memory.Write32(ctx.R0 + 96, ctx.R1);

                // ldr r1, [sp, #0x14] r1 <- mem[sp + 0x14]
                ctx.R1 = Loads.Word(ctx.R13 + 20);

                // cmp r1, #0
                uint tmp_0204A846_0 = ctx.R1;
                uint tmp_0204A846_1 = 0;
                uint tmp_0204A846_2 = tmp_0204A846_0 - tmp_0204A846_1;
                ctx.N = ((int)tmp_0204A846_2) < 0;
                ctx.Z = (tmp_0204A846_2 == 0);
                // Comparing with zero always leaves C set and V clear.
                ctx.C = tmp_0204A846_0 >= tmp_0204A846_1;
                ctx.V = ((int)((tmp_0204A846_0 ^ tmp_0204A846_1) & (tmp_0204A846_0 ^ tmp_0204A846_2))) < 0;

                // beq 0x0202BE1C if (ctx.Z) { pc <- 0x0202BE1C }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BE1Cu, true); }

                else {
                    // movs r1, #1 r1 <- 1
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BE00u, 3, true);
                    // movs updates only N and Z. C and V keep the values from the compare.
                    uint movsValue = 1;
                    ctx.N = ((int)movsValue) < 0;
                    ctx.Z = (movsValue == 0);
                    ctx.R1 = movsValue;

                    // bl 0x0202BB48 lr <- return; pc <- 0x0202BB48
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BB48u, true);
                    // 0x0202BE1D, the resume point bb1 with the Thumb bit set.
                    ctx.R14 = 33734173;
                    Recomp.PushActiveCall(0x0202BE1Cu);
                    Funcs.FUN_0202BB48(ctx);
                    Recomp.PopActiveCall();
                    // If unwinding is in progress and cannot resume at bb1, leave without popping
                    // the stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BE1Cu)) return;
                }

                bb1:
                uint t917;
                uint target;
                // Loops while the popped target re-enters bb1. A target of bb0 jumps back into the
                // body.
                do {
                    // pop { r3, r4, r5, pc } ldm sp!, {r3, r4, r5, pc}
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202BE00u, 1, true);
                    addr = ctx.R13;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    t917 = Memory.Read32(addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = addr + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t917, (t917 & 1) != 0);
                    // A popped pc equal to the caller's return address is a normal return.
                    if ((t917 & ~1u) == __returnThumbBit) { goto __exit; }
                    target = t917 & ~1u;
                    if (target == 0x0202BDFAu) goto bb0;
                } while (target == 0x0202BE1Cu);
                // Any other target inside this routine's range, 0x0202BDDE up to 0x0202BE24, is
                // not a block start and is rejected.
                if ((target - 0x0202BDDEu) < 70) throw Recomp.JumpError("FUN_0202BDDC", 0x0202BE1Cu, t917);
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, t917);
                Recomp.TailJump(ctx, returnAddress, __returnThumbBit);
                // Sets the CPSR T bit, bit 5, from bit 0 of the return address.
                __exit:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t917 & 1) << 5), 255);
            }
        }
    }
}
