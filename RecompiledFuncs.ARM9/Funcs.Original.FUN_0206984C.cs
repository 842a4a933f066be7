using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function with address range: 0x0206984C - 0x020698A8
        public static void FUN_0206984C(RecompContext ctx)
        {
            // The result depends on the low 4 bits of the halfword at object+0x18. Mode 0 calls
            // the object's handlers and counts down, mode 1 only counts down, and any other value
            // goes straight to the exit.
            NoteEntry(0x0206984Cu);
            uint return_addr = (ctx.R14) & 0xFFFFFFFE;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0206985E)) goto L_0206985E;
                if (TakePendingResume(0x02069864)) goto L_02069864;
                if (TakePendingResume(0x0206986C)) goto L_0206986C;
                if (TakePendingResume(0x02069882)) goto L_02069882;
                if (TakePendingResume(0x0206988E)) goto L_0206988E;
                if (TakePendingResume(0x02069890)) goto L_02069890;
                if (TakePendingResume(0x020698A2)) goto L_020698A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069840, 6, true);

            NoteBlock(ctx, 0x0206984Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0206984Cu);
            // push {r3, r4, r5, lr} uses 16 bytes with LR at SP-4. R3's slot is also restored at
            // exit.
            uint _sp = ctx.R13; // push {r3, r4, r5, lr}
            uint _sa = _sp - 16u;
            Memory.Write32(_sa, ctx.R3);
            Memory.Write32(_sa + 4u, ctx.R4);
            Memory.Write32(_sa + 8u, ctx.R5);
            Memory.Write32(_sa + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 4, true);
            ctx.R13 = _sp - 16u;
            {uint _a=ctx.R0;var _b=0x0u;var _r=(uint)((ulong)_a+(ulong)_b);ctx.V=(int)((_a^_r)&(_b^_r))<0;ctx.R5=_r;}; // 0x0206984E: add r5, r0, #0
            ctx.R1 = Loads.Halfword(ctx.R5 + 24);                  // 0x02069850: ldrh r1, [r5, #0x18]
            ctx.R1 <<= 28;                   // 0x02069852: lsl r1, r1, #0x1c
            {uint _s=ctx.R1;ctx.R1=_s>>28;ctx.N=(int)ctx.R1<0;ctx.Z=ctx.R1==0u;ctx.C=(_s&0x08000000u)!=0u;}; // 0x02069854: lsr r1, r1, #0x1c
            if (ctx.Z /* equal (Z==1) */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206985E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069840, 2, true);
                // Mode 1 only counts down, and every other nonzero mode exits.
                ctx.Z = (ctx.R1 - 1u) == 0u;                  // 0x02069858: cmp r1, #1
                if (ctx.Z /* equal (Z==1) */)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069890, true);
                    goto L_02069890;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069840, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020698A2, true);
                goto L_020698A2;
            }
        L_0206985E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069840, 1, true) + CPUTiming.FetchCycles(0x02069860, 2, true);
            // Mode 0 calls the handler in slot +0x0C of the table addressed by the object's first
            // word, with R0 = object.
            ctx.R1 = Loads.Word(ctx.R0);               // 0x0206985E: ldr r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R1 + 12);            // 0x02069860: ldr r1, [r1, #0xc]
            uint _bt = ctx.R1;                         // 0x02069862: blx r1
            ctx.R14 = 0x02069864 | 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bt, (_bt & 1u) != 0);
            ctx.R14 = 0x02069864 | 1u;
            // The target is resolved at run time, and bit 0 of its address selects Thumb timing.
            LookupFunc(_bt).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x02069864)) return;
        L_02069864:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069860, 3, true);
            // If the handler returns 0, the result is 1 and nothing else runs. Otherwise R4 is
            // cleared and the countdown follows.
            ctx.R4 = 1;                      // 0x02069864: mov r4, #1
            ctx.Z = ctx.R0 == 0u;            // 0x02069866: cmp r0, #0
            if (ctx.Z /* equal (Z==1) */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206986C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069860, 1, true);
                ctx.R4 = 0;                  // 0x0206986A: mov r4, #0
            }
        L_0206986C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069860, 2, true);
            ctx.Z = ctx.R4 == 0u;            // 0x0206986C: cmp r4, #0
            if (!ctx.Z /* not-equal (Z==0) */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020698A2, true);
                goto L_020698A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069860, 8, true);
            // This is a signed 16-bit countdown at +0x1A. R4 stays 1 only if the stored value is
            // above zero: 2 gives 1, while 1 and 0 give 0. -32768 is stored as 32767 and gives 1.
            ctx.R0 = 26;                     // 0x02069870: mov r0, #0x1a
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);             // 0x02069872: ldrsh r1, [r5, r0]
            ctx.R4 = 1;                      // 0x02069874: mov r4, #1
            ctx.R1 -= 1;                     // 0x02069876: sub r1, r1, #1
            Memory.Write16(ctx.R5 + 26, (ushort)(ctx.R1)); // 0x02069878: strh r1, [r5, #0x1a]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);            // 0x0206987A: ldrsh r0, [r5, r0]
            {uint _a=ctx.R0;var _b=0x0u;var _r=_a-_b;ctx.N=(int)_r<0;ctx.Z=_r==0u;ctx.V=(int)((_a^_b)&(_a^_r))<0;}; // 0x0206987C: cmp r0, #0
            if (!ctx.Z /* not-equal (Z==0) */ && ctx.N == ctx.V /* greater-than-or-equal (N==V) */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069882, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069880, 1, true);
                ctx.R4 = 0;                  // 0x02069880: mov r4, #0
            }
        L_02069882:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069880, 2, true);
            // When the countdown reaches zero or below, the result is 0 and the second handler is
            // skipped.
            ctx.Z = ctx.R4 == 0u;            // 0x02069882: cmp r4, #0
            if (ctx.Z /* equal (Z==1) */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020698A2, true);
                goto L_020698A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069880, 4, true);
            {uint _a=ctx.R5;var _b=0x0u;var _r=(uint)((ulong)_a+(ulong)_b);ctx.N=(int)_r<0;ctx.Z=_r==0;ctx.C=_r<_a;ctx.V=(int)((_a^_r)&(_b^_r))<0;ctx.R0=_r;}; // 0x02069886: add r0, r5, #0
            ctx.R1 = Loads.Word(ctx.R0);               // 0x02069888: ldr r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R1 + 16);            // 0x0206988A: ldr r1, [r1, #0x10]
            uint _bt2 = ctx.R1;                        // 0x0206988C: blx r1
            ctx.R14 = 0x0206988E | 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bt2, (_bt2 & 1u) != 0);
            ctx.R14 = 0x0206988E | 1u;
            LookupFunc(_bt2).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x0206988E)) return;
        L_0206988E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069880, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020698A2, true);
            goto L_020698A2;
        L_02069890:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069880, 8, true);
            // Mode 1 runs the same countdown without handler calls and returns 1 while the value
            // stays above zero.
            ctx.R0 = 26;                     // 0x02069890: mov r0, #0x1a
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);             // 0x02069892: ldrsh r1, [r5, r0]
            ctx.R4 = 1;                      // 0x02069894: mov r4, #1
            ctx.R1 -= 1;                     // 0x02069896: sub r1, r1, #1
            Memory.Write16(ctx.R5 + 26, (ushort)(ctx.R1)); // 0x02069898: strh r1, [r5, #0x1a]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);            // 0x0206989A: ldrsh r0, [r5, r0]
            {uint _a=ctx.R0;var _b=0x0u;var _r=_a-_b;ctx.N=(int)_r<0;ctx.Z=_r==0u;ctx.V=(int)((_a^_b)&(_a^_r))<0;}; // 0x0206989C: cmp r0, #0
            if (!ctx.Z /* not-equal (Z==0) */ && ctx.N == ctx.V /* greater-than-or-equal (N==V) */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020698A2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020698A0, 1, true);
                ctx.R4 = 0;                  // 0x020698A0: mov r4, #0
            }
        L_020698A2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020698A0, 2, true);
            {uint _a=ctx.R4;var _b=0x0u;var _r=(uint)((ulong)_a+(ulong)_b);ctx.N=(int)_r<0;ctx.Z=_r==0;ctx.C=_r<_a;ctx.V=(int)((_a^_r)&(_b^_r))<0;ctx.R0=_r;}; // 0x020698A2: add r0, r4, #0
            uint _nd;
            {uint _la = ctx.R13; // pop {r3, r4, r5, pc}
            // pop {r3, r4, r5, pc}: R3..R5 are restored, the return target comes from the fourth
            // word, and SP rises by 16.
            uint _ad = _la;
            ctx.R3 = Memory.Read32(_ad);
            ctx.R4 = Memory.Read32(_ad + 4u);
            ctx.R5 = Memory.Read32(_ad + 8u);
            _nd = Memory.Read32(_ad + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ad, 4, false);
            ctx.R13 = _la + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_nd, (_nd & 1u) != 0);
            // Seven return points inside this function are accepted as targets and resume there.
            if ((_nd & ~1u) != return_addr) {
                if ((_nd & ~1u) == 0x0206985Eu) goto L_0206985E; // bl return back into this function
                if ((_nd & ~1u) == 0x02069864u) goto L_02069864; // bl return back into this function
                if ((_nd & ~1u) == 0x0206986Cu) goto L_0206986C; // bl return back into this function
                if ((_nd & ~1u) == 0x02069882u) goto L_02069882; // bl return back into this function
                if ((_nd & ~1u) == 0x0206988Eu) goto L_0206988E; // bl return back into this function
                if ((_nd & ~1u) == 0x02069890u) goto L_02069890; // bl return back into this function
                if ((_nd & ~1u) == 0x020698A2u) goto L_020698A2; // bl return back into this function
                // This covers 0x0206984E..0x020698A5.
                if ((_nd & ~1u) - 0x0206984Eu < 0x58u) throw JumpError("FUN_0206984C", 0x020698A4, _nd);
                uint _tp = ctx.R14;
                IndirectJump(ctx, _nd);
                TailJump(ctx, _tp, return_addr);
            }
            }ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_nd & 1u) << 5, 0xFF);
            return;
        }
    }
}
