using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Channel update for the records at [[41883368] + 0x42C], 20 bytes apart. Channel 2's
        /// record is at +40 and channel 0's at +0. Each is passed by index to FUN_027F16F0 and
        /// FUN_027F1A60.
        /// </summary>
        public static void FUN_027F164C(RecompContext ctx)
        {
            NoteEntry(41883212u);
            // Captured before the body overwrites R14. At return, only a popped address equal to
            // this counts as a plain return to the caller.
            var tailLr = ctx.R14 & ~1u;
            // Each resume key is the return address stored in R14 before one of the calls below. A
            // resumed frame re-enters just after that call without pushing again.
            if (HasPendingResume)
            {
                if (TakePendingResume(41883244u)) goto L0;
                if (TakePendingResume(41883300u)) goto L1;
                if (TakePendingResume(41883312u)) goto L2;
                if (TakePendingResume(41883316u)) goto L3;
                if (TakePendingResume(41883320u)) goto L4;
                if (TakePendingResume(41883340u)) goto L5;
                if (TakePendingResume(41883352u)) goto L6;
                if (TakePendingResume(41883360u)) goto L7;
            }
            // The first block is charged up front, so HandleEvents sees the budget already spent.
            Scheduler.Cycles += 50;
            NoteBlock(ctx, 41883212u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 41883212u); }
            uint r13 = ctx.R13;  // STMDB sp!, {r4, r5, r6, lr}
            // Same layout as STMDB: the lowest register at the lowest address. The POP at L7 reads
            // back the same offsets.
            uint t_4 = r13 - 16;
            Memory.Write32(t_4, ctx.R4);
            Memory.Write32(t_4 + 4, ctx.R5);
            Memory.Write32(t_4 + 8, ctx.R6);
            Memory.Write32(t_4 + 12, ctx.R14);
            // Block costs are charged up front. This takes back what SequentialSaving reports for
            // the 4-word store.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_4, 4);
            // SP moves only after all four stores, so a store address never depends on a partly
            // updated SP.
            ctx.R13 = r13 - 16;
            ctx.R5 = Loads.Word(41883368);  // LDR r5, [pc, #0x80]
            // R0 = 0x1000000 is the argument to FUN_037FBE0C. Its result is kept in R5 and handed
            // to FUN_037FBDD4 at L6, so the two calls always bracket the body.
            ctx.R0 = 16777216;  // MOV r0, #0x1000000
            ctx.R1 = Loads.Word(ctx.R5);  // LDR r1, [r5]
            ctx.R6 = 1;  // MOV r6, #0x1
            ctx.R1 += 44;  // ADD r1, r1, #0x2c
            // Example: if the word at 41883368 points to 0x02380000, R4 = 0x02380000 + 0x2C +
            // 0x400 = 0x0238042C.
            ctx.R4 = ctx.R1 + 1024;  // ADD r4, r1, #0x400
            Scheduler.Cycles += 4;  // link
            ctx.R14 = 41883244;
            PushActiveCall(41883244);
            Funcs.FUN_037FBE0C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41883244)) return;
        L0:
            Scheduler.Cycles += 34;
            ctx.R1 = Loads.Word(ctx.R5);  // LDR r1, [r5]
            // The pointer in R5 is no longer needed, so R5 now holds the result of FUN_037FBE0C
            // until the call at L6.
            ctx.R5 = ctx.R0;  // MOV r5, r0
            ctx.R0 = ctx.R1 + 768;  // ADD r0, r1, #0x300
            ctx.R0 = Loads.Halfword(ctx.R0 + 80);  // LDRB r0, [r0, #0x50]
            uint minus_1 = ctx.R0 - 1;  // SUBS r0, r0, #0x1
            ctx.Z = minus_1 == 0;
            // LDR leaves the flags alone, so the branch still tests the SUBS result. R0 holds the
            // store target on both paths: 9 on the fall-through path, 1 at L3.
            ctx.R0 = Loads.Word(41883372);  // LDR r0, [pc, #0x6c]
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;  // taken branch
                goto L3;  // BNE 0x027f1698
            }
            Scheduler.Cycles += 36;
            ctx.R1 = 9;  // MOV r1, #0x9
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));  // STRH r1, [r0]
            // Offset 40 is channel 2's record (2 * 20). A zero byte there skips FUN_027F16F0 for
            // channel 2.
            ctx.R0 = Loads.Halfword(ctx.R4 + 40);  // LDRB r0, [r4, #0x28]
            {
	            var left = ctx.R0;
	            var right = 0u;
	            var result = (uint)(left - right);
	            ctx.N = (int)result /* signed */ < 0;
	            ctx.Z = result == 0;
	            ctx.C = left >= (ulong)right;
	            ctx.V =(((left ^ right) & (left ^ result)) >> 31 & 1) != 0;

            }  // CMP r0, #0x0
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;  // taken branch
                goto L1;  // BEQ 0x027f16a0
            }
            Scheduler.Cycles += 8;
            ctx.R0 = 2;  // MOV r0, #0x2
            Scheduler.Cycles += 22;  // link
            ctx.R14 = 41883300;
            PushActiveCall(41883300);
            Funcs.FUN_027F16F0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41883300)) return;
        L1:
            Scheduler.Cycles += 12;
            ctx.R0 = 2;  // MOV r0, #0x2
            ctx.R1 = 1;  // MOV r1, #0x1
            Scheduler.Cycles += 22;  // link
            ctx.R14 = 41883312;
            PushActiveCall(41883312);
            Funcs.FUN_027F1A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41883312)) return;
        L2:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;  // unconditional branch
            // Skips L3 so the fall-through path does not overwrite the 9 with 1.
            goto L4;  // B 0x027f16a0
        L3:
            Scheduler.Cycles += 18;
            Memory.Write16(ctx.R0, (ushort)(ctx.R6));  // STRH r6, [r0]
        L4:
            Scheduler.Cycles += 14;
            // Channel 0's flag byte at R4 + 0 gates FUN_027F16F0 for channel 0.
            ctx.R0 = Loads.Halfword(ctx.R4);  // LDRB r0, [r4]
            {
	            var left = ctx.R0;
	            var right = 0u;
	            var result = (uint)(left - right);
	            ctx.N = (int)result /* signed */ < 0;
	            ctx.Z = result == 0;
	            ctx.C = left >= (ulong)right;
	            ctx.V =(((left ^ right) & (left ^ result)) >> 31 & 1) != 0;

            }  // CMP r0, #0x0
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;  // taken branch
                goto L5;  // BEQ 0x027f16c8
            }
            Scheduler.Cycles += 8;
            ctx.R0 = 0;  // MOV r0, #0x0
            Scheduler.Cycles += 22;  // link
            ctx.R14 = 41883340;
            PushActiveCall(41883340);
            Funcs.FUN_027F16F0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41883340)) return;
        L5:
            Scheduler.Cycles += 12;
            ctx.R0 = 0;  // MOV r0, #0x0
            ctx.R1 = 1;  // MOV r1, #0x1
            Scheduler.Cycles += 22;  // link
            ctx.R14 = 41883352;
            PushActiveCall(41883352);
            Funcs.FUN_027F1A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41883352)) return;
        L6:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R5;  // MOV r0, r5
            Scheduler.Cycles += 4;  // link
            ctx.R14 = 41883360;
            PushActiveCall(41883360);
            Funcs.FUN_037FBDD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41883360)) return;
        L7:
            Scheduler.Cycles += 10;  // POP {r4, r5, r6, lr}
            uint sp = ctx.R13;  // POP {r4, r5, r6, lr}
            uint t_5 = sp;
            ctx.R4 = Memory.Read32(t_5);
            ctx.R5 = Memory.Read32(t_5 + 4);
            ctx.R6 = Memory.Read32(t_5 + 8);
            ctx.R14 = Memory.Read32(t_5 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_5, 4);
            ctx.R13 = sp + 16;
            uint addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);  // BX lr
            // Any other return address is either a label in this routine, an address inside it
            // that has no label (an error), or a jump elsewhere.
            if ((addr & ~1u) != tailLr)
            {
                switch (addr & ~1u)
                {
                    case 41883300: goto L1;
                    case 41883316: goto L3;
                    case 41883320: goto L4;
                    case 41883340: goto L5;
                }
                if ((addr & ~1u) - 41883214u < 154u)
                {
                    throw JumpError("FUN_027F164C", 41883364u, addr);
                }
                var returnLr = ctx.R14;
                IndirectJump(ctx, addr);
                TailJump(ctx, returnLr, tailLr);
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address, as BX
            // does.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// R0 is the channel index. Example: index 2 gives a record at base + 0x42C + 40.
        /// </summary>
        public static void FUN_027F16F0(RecompContext ctx)
        {
            NoteEntry(41883376u);
            var tailLr = ctx.R14 & ~1u;
            // The only resume point is after the indirect call, which returns to L2.
            if (HasPendingResume && TakePendingResume(41883464u)) goto L2;
            Scheduler.Cycles += 64;
            NoteBlock(ctx, 41883376u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 41883376u); }
            uint r13 = ctx.R13;  // PUSH {r3, lr}
            uint t_6 = r13 - 8;
            Memory.Write32(t_6, ctx.R3);
            Memory.Write32(t_6 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_6, 2);
            ctx.R13 = r13 - 8;
            ctx.R2 = Loads.Word(41883472);  // LDR r2, [pc, #0x80]
            ctx.R1 = 20;  // MOV r1, #0x14
            ctx.R2 = Loads.Word(ctx.R2);  // LDR r2, [r2]
            // Multiply cost depends on the multiplier operand, here the constant 20.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            ctx.R1 = ctx.R0 * ctx.R1;  // MULS r1, r0, r1
            ctx.R0 = ctx.R2 + 44;  // ADD r0, r2, #0x2c
            ctx.R2 = ctx.R0 + 1024;  // ADD r2, r0, #0x400
            ctx.R0 = Loads.Halfword(ctx.R2 + ctx.R1);  // LDRB r0, [r2, r1]
            ctx.R2 += ctx.R1;  // ADDS r2, r2, r1
            {
	            var left = ctx.R0;
	            var right = 0u;
	            var result = (uint)(left - right);
	            ctx.N = (int)result /* signed */ < 0;
	            ctx.Z = result == 0;
	            ctx.C = left >= (ulong)right;
	            ctx.V =(((left ^ right) & (left ^ result)) >> 31 & 1) != 0;

            }  // CMP r0, #0x0
            // A zero flag byte skips the handler but still runs the POP.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;  // taken branch
                goto L1;  // BEQ 0x027f1750
            }
            Scheduler.Cycles += 68;
            ctx.R0 = Loads.Word(ctx.R2 + 8);  // LDR r0, [r2, #0x8]
            ctx.R1 = Loads.Halfword(ctx.R0);  // LDRB r1, [r0]
            ctx.R0 = Loads.Word(ctx.R2 + 12);  // LDR r0, [r2, #0xc]
            {
	            var left = ctx.R1;
	            var right = 0u;
	            var result = (uint)(left - right);
	            ctx.N = (int)result /* signed */ < 0;
	            ctx.Z = result == 0;
	            ctx.C = left >= (ulong)right;
	            ctx.V =(((left ^ right) & (left ^ result)) >> 31 & 1) != 0;

            }  // CMP r1, #0x0
            if (ctx.Z)
            {
                // A zero byte read through the pointer at record + 8 is stored as 2 instead.
                ctx.R1 = 2;  // MOV r1, #0x2
            }
            Memory.Write16(ctx.R0 + 8, (ushort)(ctx.R1));  // STRH r1, [r0, #0x8]
            ctx.R0 = Loads.Word(ctx.R2 + 12);  // LDR r0, [r2, #0xc]
            ctx.R2 = Loads.Word(ctx.R2 + 16);  // LDR r2, [r2, #0x10]
            // The handler stored at record + 16 is called with R0 = word at record + 12 and R1 =
            // 0.
            ctx.R1 = 0;  // MOV r1, #0x0
            ctx.R14 = 41883464;
            {
	            var target = ctx.R2;
	            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);  // BLX r2
	            ctx.R14 = 41883464;
	            Recomp.LookupFunc(target).Invoke(ctx);
	            if (IsUnwinding && !TryResumeAt(41883464)) return;
            }
            goto L2;  // B 0x027f1754
        L1:
        L2:
            Scheduler.Cycles += 10;  // POP {r3, lr}
            uint sp = ctx.R13;  // POP {r3, lr}
            uint t_8 = sp;
            ctx.R3 = Memory.Read32(t_8);
            ctx.R14 = Memory.Read32(t_8 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_8, 2);
            ctx.R13 = sp + 8;
            uint addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);  // BX lr
            if ((addr & ~1u) != tailLr)
            {
                switch (addr & ~1u)
                {
                    case 41883464: goto L2;
                }
                // This range runs from entry + 2 up to the literal word at 41883472.
                if ((addr & ~1u) - 41883378u < 94u)
                {
                    throw JumpError("FUN_027F16F0", 41883468u, addr);
                }
                var returnLr = ctx.R14;
                IndirectJump(ctx, addr);
                TailJump(ctx, returnLr, tailLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// R0 is the channel index, kept in R7 because R0 carries the result of FUN_037FBE0C into
        /// FUN_037FBDD4 at L1. No path between the two calls writes R0.
        /// </summary>
        public static void FUN_027F1754(RecompContext ctx)
        {
            NoteEntry(41883476u);
            var tailLr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(41883520u)) goto L0;
                if (TakePendingResume(41883592u)) goto L1;
                if (TakePendingResume(41883596u)) goto L2;
            }
            Scheduler.Cycles += 62;
            NoteBlock(ctx, 41883476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 41883476u); }
            // R3 is saved and restored unchanged, so it only widens the frame to 24 bytes.
            uint r13 = ctx.R13;  // PUSH {r3, r4, r5, r6, r7, lr}
            uint t_10 = r13 - 24;
            Memory.Write32(t_10, ctx.R3);
            Memory.Write32(t_10 + 4, ctx.R4);
            Memory.Write32(t_10 + 8, ctx.R5);
            Memory.Write32(t_10 + 12, ctx.R6);
            Memory.Write32(t_10 + 16, ctx.R7);
            Memory.Write32(t_10 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_10, 6);
            ctx.R13 = r13 - 24;
            ctx.R1 = Loads.Word(41883604);  // LDR r1, [pc, #0x4c]
            ctx.R7 = ctx.R0;  // MOV r7, r0
            ctx.R0 = 20;  // MOV r0, #0x14
            ctx.R1 = Loads.Word(ctx.R1);  // LDR r1, [r1]
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            ctx.R4 = ctx.R7 * ctx.R0;  // MUL r4, r7, r0
            ctx.R0 = ctx.R1 + 44;  // ADD r0, r1, #0x2c
            ctx.R5 = ctx.R0 + 1024;  // ADD r5, r0, #0x400
            ctx.R0 = 16777216;  // MOV r0, #0x1000000
            ctx.R6 = ctx.R5 + ctx.R4;  // ADD r6, r5, r4
            Scheduler.Cycles += 4;  // link
            ctx.R14 = 41883520;
            PushActiveCall(41883520);
            Funcs.FUN_037FBE0C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41883520)) return;
        L0:
            Scheduler.Cycles += 54;
            ctx.R1 = Loads.Word(41883608);  // LDR r1, [pc, #0x34]
            ctx.R2 = ctx.R7 << 1;  // LSLS r2, r7, #0x1
            // Halfword table at [41883604 + 4] is indexed by channel. Example: index 3 reads
            // offset 6. The value is written to the halfword at the address loaded from 41883612.
            ctx.R2 = Loads.Halfword(ctx.R1 + ctx.R2);  // LDRH r2, [r1, r2]
            ctx.R1 = Loads.Word(41883612);  // LDR r1, [pc, #0x30]
            Memory.Write16(ctx.R1, (ushort)(ctx.R2));  // STRH r2, [r1]
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R4);  // LDRB r1, [r5, r4]
            {
	            var left = ctx.R1;
	            var right = 0u;
	            var result = (uint)(left - right);
	            ctx.N = (int)result /* signed */ < 0;
	            ctx.Z = result == 0;
	            ctx.C = left >= (ulong)right;
	            ctx.V =(((left ^ right) & (left ^ result)) >> 31 & 1) != 0;

            }  // CMP r1, #0x0
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;  // taken branch
                goto L1;  // BEQ 0x027f1798
            }
            Scheduler.Cycles += 64;
            ctx.R2 = Loads.Word(ctx.R6 + 12);  // LDR r2, [r6, #0xc]
            ctx.R1 = Loads.Halfword(ctx.R2 + 20);  // LDRB r1, [r2, #0x14]
            // Bit 14 of the field at [record + 12] + 20 decides whether offset 12 is refreshed.
            uint masked = ctx.R1 & 16384;  // ANDS r1, r1, #0x4000
            ctx.N = (int)masked < 0;
            ctx.Z = masked == 0;
            ctx.C = false;
            // These three blocks form one conditional sequence on the same Z. LDR and STRH do not
            // change flags, so either all three run or none do.
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;  // taken branch
                ctx.R1 = Loads.Word(ctx.R6 + 8);  // LDR r1, [r6, #0x8]
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;  // taken branch
                ctx.R1 = Loads.Halfword(ctx.R1 + 4);  // LDRB r1, [r1, #0x4]
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;  // taken branch
                Memory.Write16(ctx.R2 + 12, (ushort)(ctx.R1));  // STRH r1, [r2, #0xc]
            }
            // The copy into offset 42 runs whenever the channel's flag byte is nonzero, whatever
            // bit 14 holds.
            ctx.R2 = Loads.Word(ctx.R6 + 8);  // LDR r2, [r6, #0x8]
            ctx.R1 = Loads.Word(ctx.R6 + 12);  // LDR r1, [r6, #0xc]
            ctx.R2 = Loads.Halfword(ctx.R2 + 34);  // LDRB r2, [r2, #0x22]
            Memory.Write16(ctx.R1 + 42, (ushort)(ctx.R2));  // STRH r2, [r1, #0x2a]
        L1:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;  // link
            ctx.R14 = 41883596;
            PushActiveCall(41883596);
            Funcs.FUN_037FBDD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41883596)) return;
        L2:
            Scheduler.Cycles += 10;  // POP {r3, r4, r5, r6, r7, lr}
            uint sp = ctx.R13;  // POP {r3, r4, r5, r6, r7, lr}
            uint t_12 = sp;
            ctx.R3 = Memory.Read32(t_12);
            ctx.R4 = Memory.Read32(t_12 + 4);
            ctx.R5 = Memory.Read32(t_12 + 8);
            ctx.R6 = Memory.Read32(t_12 + 12);
            ctx.R7 = Memory.Read32(t_12 + 16);
            ctx.R14 = Memory.Read32(t_12 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_12, 6);
            ctx.R13 = sp + 24;
            uint addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);  // BX lr
            if ((addr & ~1u) != tailLr)
            {
                switch (addr & ~1u)
                {
                    case 41883592: goto L1;
                }
                // This range runs from entry + 2 up to the literal word at 41883604.
                if ((addr & ~1u) - 41883478u < 126u)
                {
                    throw JumpError("FUN_027F1754", 41883600u, addr);
                }
                var returnLr = ctx.R14;
                IndirectJump(ctx, addr);
                TailJump(ctx, returnLr, tailLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
