using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function with address range: 0x020697B0 - 0x02069830
        public static void FUN_020697B0(RecompContext ctx)
        {
            NoteEntry(0x020697B0u);
            // Bit 0 (Thumb) is cleared so the popped return target can be compared with the
            // caller's link address at exit.
            uint return_addr = (ctx.R14) & 0xFFFFFFFE;
            // After an unwind, re-entry goes straight to the return point of the interrupted call,
            // skipping the prologue and the stack writes already done.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02069828)) goto L_02069828;
                if (TakePendingResume(0x0206982E)) goto L_0206982E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020697A0, 7, true);

            NoteBlock(ctx, 0x020697B0u);
            // Due scheduler events run at block entry, before any memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020697B0u);
            // push {r4, lr}: R4 goes to SP-8 and LR to SP-4, and SP drops by 8 only after both
            // writes.
            uint _sp = ctx.R13; // push {r4, lr}
            uint _sa = _sp - 8u;
            Memory.Write32(_sa, ctx.R4);
            Memory.Write32(_sa + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 2, true);
            ctx.R13 = _sp - 8u;
            ctx.R1 = ctx.R0;
            ctx.R1 += 180;                   // 0x020697B4: add r1, r0, #0xb4
            // Bit 8 of the halfword at object+0xB4 (0x0105 gives 1). When it is clear, only the
            // call at the end runs.
            ctx.R1 = Loads.Halfword(ctx.R1);                   // 0x020697B6: ldrh r1, [r1, #0]
            ctx.R1 <<= 23;                   // 0x020697B8: lsl r1, r1, #0x17
            ctx.R1 >>= 31;                   // 0x020697BA: lsr r1, r1, #0x1f
            ctx.Z = (ctx.R1) == 0u;
            ctx.R1 = ctx.R1;
            if (ctx.Z /* equal (Z==1) */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069828, true);
                goto L_02069828;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020697A0, 1, true) + CPUTiming.FetchCycles(0x020697C0, 16, true) + CPUTiming.FetchCycles(0x020697E0, 8, true);
            }
            // Decrements the low byte of the halfword at +0xB4 and keeps the high byte. 0x0103
            // becomes 0x0102, and 0x0100 becomes 0x01FF because the result is masked back to 8
            // bits.
            ctx.R1 = ctx.R0;
            ctx.R1 += 180;                   // 0x020697C0: add r1, r0, #0xb4
            ctx.R4 = Loads.Halfword(ctx.R1);                   // 0x020697C2: ldrh r4, [r1, #0]
            ctx.R2 = ctx.R0;                 // 0x020697C4: mov r2, r0
            ctx.R3 = 255;                    // 0x020697C6: mov r3, #0xff
            ctx.R1 = ctx.R4;                 // 0x020697C8: mov r1, r4
            ctx.R4 <<= 24;                   // 0x020697CA: lsl r4, r4, #0x18
            ctx.R4 >>= 24;                   // 0x020697CC: asr r4, r4, #0x18
            ctx.R4 -= 1;                     // 0x020697CE: sub r4, r4, #1
            ctx.R4 <<= 16;                   // 0x020697D0: lsl r4, r4, #0x10
            ctx.R4 >>= 16;                   // 0x020697D2: lsr r4, r4, #0x10
            ctx.R4 <<= 24;                   // 0x020697D4: lsl r4, r4, #0x18
            ctx.R1 &= ~ctx.R3;               // 0x020697D6: bic r1, r3
            ctx.R4 >>= 24;                   // 0x020697D8: lsr r4, r4, #0x18
            ctx.R4 |= ctx.R1;                // 0x020697DA: orr r4, r1
            ctx.R1 = ctx.R0;                 // 0x020697DC: mov r1, r0
            ctx.R1 += 180;                   // 0x020697DE: add r1, r0, #0xb4
            Memory.Write16(ctx.R1, (ushort)(ctx.R4)); // 0x020697E0: strh r4, [r1, #0]
            ctx.R1 = ctx.R0;                 // 0x020697E2: mov r1, r0
            ctx.R1 += 180;                   // 0x020697E4: add r1, r0, #0xb4
            // Only a low byte that has just reached zero gets past this test.
            ctx.R1 = Loads.Halfword(ctx.R1);                   // 0x020697E6: ldrh r1, [r1, #0]
            ctx.R2 += 180;                   // 0x020697E8: add r2, r2, #0xb4
            ctx.R1 <<= 24;                   // 0x020697EA: lsl r1, r1, #0x18
            ctx.R1 >>= 24;                   // 0x020697EC: lsr r1, r1, #0x18
            ctx.Z = (ctx.R1) == 0u;
            ctx.R1 = ctx.R1;
            if (!ctx.Z /* not-equal (Z==0) */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069828, true);
                goto L_02069828;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020697E0, 8, true) + CPUTiming.FetchCycles(0x02069800, 11, true);
            }
            // Reloads the low byte with 5, so the next five passes count it back to zero.
            ctx.R4 = Loads.Halfword(ctx.R2);                   // 0x020697F0: ldrh r4, [r2, #0]
            ctx.R1 = 5;                      // 0x020697F2: mov r1, #5
            ctx.R4 &= ~ctx.R3;               // 0x020697F4: bic r4, r3
            ctx.R1 |= ctx.R4;                // 0x020697F6: orr r1, r4
            Memory.Write16(ctx.R2, (ushort)(ctx.R1)); // 0x020697F8: strh r1, [r2, #0]
            // The word at +0x98 counts how many times the byte has run out.
            ctx.R1 = ctx.R0;                 // 0x020697FA: mov r1, r0
            ctx.R1 += 152;                   // 0x020697FC: add r1, r0, #0x98
            ctx.R1 = Loads.Word(ctx.R1);                   // 0x020697FE: ldr r1, [r1, #0]
            ctx.R3 = ctx.R0;                 // 0x02069800: mov r3, r0
            ctx.R1 += 1;                     // 0x02069802: add r1, r1, #1
            ctx.R3 += 152;                   // 0x02069804: add r3, r0, #0x98
            Memory.Write32(ctx.R3, (uint)(ctx.R1)); // 0x02069806: str r1, [r3, #0]
            ctx.R3 = ctx.R0;                 // 0x02069808: mov r3, r0
            ctx.R3 += 180;                   // 0x0206980A: add r3, r0, #0xb4
            // Bits 10..15 of the halfword serve as a limit (0x0C00 gives 3).
            ctx.R3 = Loads.Halfword(ctx.R3);                   // 0x0206980C: ldrh r3, [r3, #0]
            ctx.R3 <<= 16;                   // 0x0206980E: lsl r3, r3, #0x10
            ctx.R3 >>= 26;                   // 0x02069810: lsr r3, r3, #0x1a
            {var _b0 = ctx.R1; var _b1 = ctx.R3; var _r0 = (uint)((ulong)_b0 - (ulong)_b1); ctx.N = (int)_r0 < 0; ctx.V = (int)((_b0 ^ _b1) & (_b0 ^ _r0)) < 0;} // 0x02069812: cmp r1, r3
            // Signed less-than. While the count is below the limit, the reset is skipped.
            if (ctx.N != ctx.V /* less-than */)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069828, true);
                goto L_02069828;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069800, 5, true) + CPUTiming.FetchCycles(0x02069820, 4, true);
            }
            // Once the limit is reached, the count returns to 0 and bit 9 (0x200) of the halfword
            // at +0xB4 is set.
            ctx.R1 = ctx.R0;                 // 0x02069816: mov r1, r0
            ctx.R3 = 0;                      // 0x02069818: mov r3, #0
            ctx.R1 += 152;                   // 0x0206981A: add r1, r0, #0x98
            Memory.Write32(ctx.R1, (uint)(ctx.R3)); // 0x0206981C: str r3, [r1, #0]
            ctx.R1 = 2;                      // 0x0206981E: mov r1, #2
            ctx.R3 = Loads.Halfword(ctx.R2);                   // 0x02069820: ldrh r3, [r2, #0]
            ctx.R1 <<= 8;                    // 0x02069822: lsl r1, r1, #8
            ctx.R1 |= ctx.R3;                // 0x02069824: orr r1, r3
            Memory.Write16(ctx.R2, (ushort)(ctx.R1)); // 0x02069826: strh r1, [r2, #0]
        // Every path ends here. R0 becomes object+0x1C through a flag-setting add and is passed to
        // FUN_0202C360.
        L_02069828:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069820, 3, true);
            {uint _a=ctx.R0;var _b=0x1cu;var _r=(uint)((ulong)_a+(ulong)_b);ctx.N=(int)_r<0;ctx.Z=_r==0;ctx.C=_r<_a;ctx.V=(int)((_a^_r)&(_b^_r))<0;ctx.R0=_r;}; // 0x02069828: add r0, #0x1c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C360, true);
            ctx.R14 = 0x0206982E | 1u;
            PushActiveCall(0x0206982E);
            Funcs.FUN_0202C360(ctx);
            PopActiveCall();
            // During an unwind, execution continues only if this return point is the resume
            // target; otherwise the frame is left at once.
            if (IsUnwinding && !TryResumeAt(0x0206982E)) return;
        L_0206982E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069820, 1, true);
            uint _la = ctx.R13; // pop {r4, pc}
            uint _ad = _la;
            ctx.R4 = Memory.Read32(_ad);
            uint _nd = Memory.Read32(_ad + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ad, 2, false);
            ctx.R13 = _la + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_nd, (_nd & 1u) != 0);
            // A target that is not the entry link address is either a return point in this
            // function, any other address inside it (which throws), or outside code reached by an
            // indirect jump followed by a tail jump.
            if ((_nd & ~1u) != return_addr) {
                if ((_nd & ~1u) == 0x02069828u) goto L_02069828; // bl return back into this function
                // The unsigned subtraction wraps lower addresses to large values, so this covers
                // exactly 0x020697B2..0x0206982F.
                if ((_nd & ~1u) - 0x020697B2u < 0x7Eu) throw JumpError("FUN_020697B0", 0x0206982E, _nd);
                uint _tp = ctx.R14;
                IndirectJump(ctx, _nd);
                TailJump(ctx, _tp, return_addr);
            }
            // CPSR bit 5 (Thumb) is taken from bit 0 of the return address, and only the low byte
            // is written.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_nd & 1u) << 5, 0xFF);
            return;
        }
    }
}
