/*
 * Applies a flag-selected set of field updates from a request record to a state block and returns
 * a status code in R0; it can also first copy the block's current values into an output buffer.
 * The routine runs on an ARM7 register context: R0 points to the request, whose first word is the
 * flag mask, and R1 points to the optional output buffer. The state block is the word at offset
 * 1360 of the structure whose address is stored at 0x027E92C4. The work is bracketed by
 * FUN_037FE584 and FUN_037FE598, and the first call's result is handed to the second. Call sites
 * and branch targets can be re-entered through the pending-resume labels, and the epilogue either
 * returns to the caller or dispatches an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

// ReSharper disable All
#pragma warning disable 8981

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Register contract: R0 is the request address and R1 the output buffer or 0. On return R0
        /// holds the status from R5 (0, 3 or 6), and R4–R10 and R14 are restored from the stack.
        /// </summary>
        public static void FUN_027E8FC0(RecompContext ctx)
        {
            NoteEntry(0x027E8FC0);
            // Return address with the Thumb bit cleared. The epilogue compares the popped R14
            // against it to tell a plain return from a jump elsewhere.
            var resumeSite = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label for the matching site
            // and the prologue is skipped. Each address listed is a call return or branch target
            // inside this routine.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027E9008)) goto L0;
                if (TakePendingResume(0x027E900C)) goto L1;
                if (TakePendingResume(0x027E9090)) goto L2;
                if (TakePendingResume(0x027E90B0)) goto L3;
                if (TakePendingResume(0x027E90DC)) goto L4;
                if (TakePendingResume(0x027E9108)) goto L5;
                if (TakePendingResume(0x027E9134)) goto L6;
                if (TakePendingResume(0x027E9160)) goto L7;
                if (TakePendingResume(0x027E91AC)) goto L8;
                if (TakePendingResume(0x027E91F8)) goto L9;
                if (TakePendingResume(0x027E9220)) goto L10;
                if (TakePendingResume(0x027E9228)) goto L11;
                if (TakePendingResume(0x027E922C)) goto L12;
                if (TakePendingResume(0x027E9254)) goto L13;
                if (TakePendingResume(0x027E925C)) goto L14;
                if (TakePendingResume(0x027E9260)) goto L15;
                if (TakePendingResume(0x027E92B8)) goto L16;
            }
            // Events are checked here at entry, after this block's cycles are charged.
            Scheduler.Cycles += 82;
            NoteBlock(ctx, 0x027E8FC0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027E8FC0);

            // Pushes R4–R10 and R14 as eight words below SP, lowest register at the lowest
            // address, then lowers SP by 32. The epilogue pops the same layout, and
            // SequentialSaving is subtracted for the eight sequential stores.
            uint tmpSP0 = ctx.R13;
            uint tmpBase0 = ((uint)(tmpSP0 - 32));
            Memory.Write32(((uint)(tmpBase0)), ((uint)(ctx.R4)));
            Memory.Write32(((uint)(tmpBase0 + 4)), ((uint)(ctx.R5)));
            Memory.Write32(((uint)(tmpBase0 + 8)), ((uint)(ctx.R6)));
            Memory.Write32(((uint)(tmpBase0 + 12)), ((uint)(ctx.R7)));
            Memory.Write32(((uint)(tmpBase0 + 16)), ((uint)(ctx.R8)));
            Memory.Write32(((uint)(tmpBase0 + 20)), ((uint)(ctx.R9)));
            Memory.Write32(((uint)(tmpBase0 + 24)), ((uint)(ctx.R10)));
            Memory.Write32(((uint)(tmpBase0 + 28)), ((uint)(ctx.R14)));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpBase0, 8);
            ctx.R13 = ((uint)(tmpSP0 - 32));
            // R7 becomes the state block: the structure address stored at 0x027E92C4, then the
            // word at its offset 1360. R8 keeps the request, R6 its flag mask and R10 the output
            // buffer. R9 stays 0 for the multiplies below.
            ctx.R2 = ((uint)Loads.Word(0x027E92C4));
            ctx.R8 = ((uint)(ctx.R0));
            ctx.R7 = ((uint)Loads.Word(ctx.R2 + 1360));
            ctx.R9 = ((uint)(0));
            ctx.R0 = ((uint)Loads.Halfword(ctx.R7));
            ctx.R6 = ((uint)Loads.Word(ctx.R8));
            // Adding 247 and 65280 and truncating to 16 bits gives the halfword minus 9 modulo
            // 65536: 9 gives 0, 10 gives 1, 11 gives 2 and 8 gives 65535. The unsigned
            // greater-than-1 test below therefore singles out only the values 9 and 10.
            ctx.R0 = ((uint)(ctx.R0 + 247));
            ctx.R0 = ((uint)(ctx.R0 + 65280));
            ctx.R0 = ((uint)(ctx.R0 << 16));
            ctx.R0 = ((uint)(ctx.R0 >> 16));
            ctx.R10 = ((uint)(ctx.R1));
            var tmp1 = ctx.R0;
            var tmp2 = ((uint)(1));
            var tmp3 = ((uint)(tmp1 - tmp2));
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0;
            ctx.C = tmp1 >= tmp2;
            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
            // R5 is the status returned in R0 and starts at 0. Later assignments overwrite it, so
            // a 3 set here becomes 6 if any later check fails, and a failing field never stops the
            // remaining fields.
            ctx.R5 = ((uint)(ctx.R9));
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 12;
                // The halfword is 9 or 10. Mask 11264 covers flag bits 10, 11 and 13. If any of
                // them is set, all three are cleared (4294956031 is the mask's complement) so
                // those byte fields are not applied, and the status becomes 3.
                var tmp4 = ((uint)(ctx.R6 & 11264));
                ctx.N = (int)tmp4 < 0;
                ctx.Z = tmp4 == 0;
                ctx.C = false;
                if (!ctx.Z) ctx.R6 = ((uint)(ctx.R6 & 4294956031));
                if (!ctx.Z) ctx.R5 = ((uint)(3));
            }
L0:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // FUN_037FE584 gets no arguments set up here. Its R0 result is kept in R4 and passed
            // to FUN_037FE598 at the end.
            ctx.R14 = 0x027E900C;
            PushActiveCall(0x027E900C);
            Funcs.FUN_037FE584(ctx);
            PopActiveCall();
            // If an unwind is in progress and cannot resume at this return site, the routine
            // leaves at once without running the epilogue. Re-entry at 0x027E900C lands on L1.
            if (IsUnwinding && !TryResumeAt(0x027E900C)) return;
L1:
            Scheduler.Cycles += 12;
            ctx.R4 = ((uint)(ctx.R0));
            // The snapshot is taken only when R1 is non-zero; a null buffer skips the copy.
            var tmp5 = ctx.R10;
            var tmp6 = ((uint)(0));
            var tmp7 = ((uint)(tmp5 - tmp6));
            ctx.Z = tmp7 == 0;
            ctx.V = (int)((tmp5 ^ tmp6) & (tmp5 ^ tmp7)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 360;
                // Buffer layout: the word from 0x027E92C8 at +0, then ten halfwords at +4..+22
                // from state offsets 88, 90, 92, 48, 50, 68, 70, 64, 66 and 152. Four bytes at
                // +24..+27 hold the low bytes of offsets 146, 148, 154 and 156. Because the copy
                // runs before any update, it holds the values as they were before this call.
                ctx.R0 = ((uint)Loads.Word(0x027E92C8));
                Memory.Write32(((uint)(ctx.R10)), ((uint)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 88));
                Memory.Write16(((uint)(ctx.R10 + 4)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 90));
                Memory.Write16(((uint)(ctx.R10 + 6)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 92));
                Memory.Write16(((uint)(ctx.R10 + 8)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 48));
                Memory.Write16(((uint)(ctx.R10 + 10)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 50));
                Memory.Write16(((uint)(ctx.R10 + 12)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 68));
                Memory.Write16(((uint)(ctx.R10 + 14)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 70));
                Memory.Write16(((uint)(ctx.R10 + 16)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 64));
                Memory.Write16(((uint)(ctx.R10 + 18)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 66));
                Memory.Write16(((uint)(ctx.R10 + 20)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 152));
                Memory.Write16(((uint)(ctx.R10 + 22)), ((ushort)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 146));
                Memory.Write8(((uint)(ctx.R10 + 24)), ((byte)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 148));
                Memory.Write8(((uint)(ctx.R10 + 25)), ((byte)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 154));
                Memory.Write8(((uint)(ctx.R10 + 26)), ((byte)(ctx.R0)));
                ctx.R0 = ((uint)Loads.Halfword(ctx.R7 + 156));
                Memory.Write8(((uint)(ctx.R10 + 27)), ((byte)(ctx.R0)));
            }
L2:
            Scheduler.Cycles += 8;
            // Bit 0: request halfword +4 goes to state offset 88 and to offset 1984 (1792 + 192).
            // A value of zero is replaced by 16 before either store.
            var tmp8 = ((uint)(ctx.R6 & 1));
            ctx.Z = tmp8 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 54;
                ctx.R1 = ((uint)Loads.Halfword(ctx.R8 + 4));
                ctx.R0 = ((uint)(ctx.R7 + 1792));
                var tmp9 = ctx.R1;
                var tmp10 = ((uint)(0));
                var tmp11 = ((uint)(tmp9 - tmp10));
                ctx.Z = tmp11 == 0;
                ctx.V = (int)((tmp9 ^ tmp10) & (tmp9 ^ tmp11)) < 0;
                if (ctx.Z) ctx.R1 = ((uint)(16));
                Memory.Write16(((uint)(ctx.R7 + 88)), ((ushort)(ctx.R1)));
                Memory.Write16(((uint)ctx.R0 + 192), ((ushort)(ctx.R1)));
            }
L3:
            Scheduler.Cycles += 8;
            // Bit 1 works like bit 0, using request +6 and offsets 90 and 1986. The signed
            // halfword at offset 98 is then lowered to the new value if it is greater: 40 with a
            // new value of 32 becomes 32, while 20 stays 20.
            var tmp12 = ((uint)(ctx.R6 & 2));
            ctx.Z = tmp12 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 68;
                ctx.R1 = ((uint)Loads.Halfword(ctx.R8 + 6));
                ctx.R0 = ((uint)(ctx.R7 + 1792));
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z) ctx.R1 = ((uint)(16));
                Memory.Write16(((uint)(ctx.R7 + 90)), ((ushort)(ctx.R1)));
                Memory.Write16(((uint)ctx.R0 + 194), ((ushort)(ctx.R1)));
                ctx.R0 = ((uint)Loads.SignedHalfword(ctx.R7 + 98));
                var tmp13 = ctx.R0;
                var tmp14 = ctx.R1;
                var tmp15 = ((uint)(tmp13 - tmp14));
                ctx.N = (int)tmp15 < 0;
                ctx.Z = tmp15 == 0;
                ctx.V = (int)((tmp13 ^ tmp14) & (tmp13 ^ tmp15)) < 0;
                // Signed greater-than: not equal, and N equals V.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(((uint)(ctx.R7 + 98)), ((ushort)(ctx.R1)));
                }
            }
L4:
            Scheduler.Cycles += 8;
            // Bit 2 matches bit 1, using request +8 and offsets 92 and 1988, with the same clamp
            // of offset 98.
            var tmp16 = ((uint)(ctx.R6 & 4));
            ctx.Z = tmp16 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 68;
                ctx.R1 = ((uint)Loads.Halfword(ctx.R8 + 8));
                ctx.R0 = ((uint)(ctx.R7 + 1792));
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z) ctx.R1 = ((uint)(16));
                Memory.Write16(((uint)(ctx.R7 + 92)), ((ushort)(ctx.R1)));
                Memory.Write16(((uint)ctx.R0 + 196), ((ushort)(ctx.R1)));
                ctx.R0 = ((uint)Loads.SignedHalfword(ctx.R7 + 98));
                var tmp17 = ctx.R0;
                var tmp18 = ctx.R1;
                var tmp19 = ((uint)(tmp17 - tmp18));
                ctx.N = (int)tmp19 < 0;
                ctx.Z = tmp19 == 0;
                ctx.V = (int)((tmp17 ^ tmp18) & (tmp17 ^ tmp19)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(((uint)(ctx.R7 + 98)), ((ushort)(ctx.R1)));
                }
            }
L5:
            Scheduler.Cycles += 8;
            // Bit 3: request +10 is rounded up to even within 16 bits ((v + 1) & ~1). If the
            // halfword at state offset 52 is below the rounded value, the status becomes 6 and no
            // call is made. For example, v = 5 rounds to 6, so a stored 4 fails and a stored 6
            // passes.
            var tmp20 = ((uint)(ctx.R6 & 8));
            ctx.Z = tmp20 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 36;
                ctx.R0 = ((uint)Loads.Halfword(ctx.R8 + 10));
                ctx.R2 = ((uint)Loads.Halfword(ctx.R7 + 52));
                ctx.R1 = ((uint)(ctx.R0 + 1));
                ctx.R1 = ((uint)(ctx.R1 & 4294967294));
                ctx.R1 = ((uint)(ctx.R1 << 16));
                var tmp48 = ctx.R2;
                var tmp49 = ((uint)(ctx.R1 >> 16));
                var tmp50 = ((uint)(tmp48 - tmp49));
                ctx.N = (int)tmp50 < 0;
                ctx.Z = tmp50 == 0;
                ctx.C = tmp48 >= tmp49;
                ctx.V = (int)((tmp48 ^ tmp49) & (tmp48 ^ tmp50)) < 0;
                if (!ctx.C) ctx.R5 = ((uint)(6));
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    // FUN_027E17F4 receives R0 = the raw request value, R1 = the rounded value
                    // still in its upper 16 bits and R2 = the offset-52 halfword, with R7 and R8
                    // still pointing at the state block and the request.
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E9134;
                    PushActiveCall(0x027E9134);
                    Funcs.FUN_027E17F4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x027E9134)) return;
                }
            }
L6:
            Scheduler.Cycles += 8;
            // Bit 4: request +12 is rounded up to even the same way and must not exceed 512. A
            // value of 511 rounds to 512 and is passed to FUN_027E1820, while 513 rounds to 514
            // and sets status 6.
            var tmp21 = ((uint)(ctx.R6 & 16));
            ctx.Z = tmp21 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 34;
                ctx.R0 = ((uint)Loads.Halfword(ctx.R8 + 12));
                ctx.R1 = ((uint)(ctx.R0 + 1));
                ctx.R1 = ((uint)(ctx.R1 & 4294967294));
                ctx.R1 = ((uint)(ctx.R1 << 16));
                ctx.R1 = ((uint)(ctx.R1 >> 16));
                var tmp22 = ctx.R1;
                var tmp23 = ((uint)(512));
                var tmp24 = ((uint)(tmp22 - tmp23));
                ctx.N = (int)tmp24 < 0;
                ctx.Z = tmp24 == 0;
                ctx.C = tmp22 >= tmp23;
                ctx.V = (int)((tmp22 ^ tmp23) & (tmp22 ^ tmp24)) < 0;
                if (ctx.C && !ctx.Z) ctx.R5 = ((uint)(6));
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E9160;
                    PushActiveCall(0x027E9160);
                    Funcs.FUN_027E1820(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x027E9160)) return;
                }
            }
L7:
            Scheduler.Cycles += 8;
            // Bit 5: request +14 must not exceed the word at 0x027E92CC (unsigned compare, so
            // equality passes), or the status becomes 6. On success the value is stored at offset
            // 68 and multiplied by the word at 0x027E92D0 into a 64-bit product.
            var tmp28 = ((uint)(ctx.R6 & 32));
            ctx.Z = tmp28 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 24;
                ctx.R0 = ((uint)Loads.Halfword(ctx.R8 + 14));
                ctx.R1 = ((uint)Loads.Word(0x027E92CC));
                var tmp29 = ctx.R0;
                var tmp30 = ctx.R1;
                var tmp31 = ((uint)(tmp29 - tmp30));
                ctx.Z = tmp31 == 0;
                ctx.C = tmp29 >= tmp30;
                ctx.V = (int)((tmp29 ^ tmp30) & (tmp29 ^ tmp31)) < 0;
                if (ctx.C && !ctx.Z) ctx.R5 = ((uint)(6));
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 92;
                    ctx.R1 = ((uint)Loads.Word(0x027E92D0));
                    Memory.Write16(((uint)(ctx.R7 + 68)), ((ushort)(ctx.R0)));
                    Scheduler.Cycles += 2 + CPUTiming.UnsignedMultiply(ctx.R1);
                    var tmp32 = (ulong)ctx.R0 * (ulong)ctx.R1;
                    ctx.R2 = ((uint)(tmp32));
                    ctx.R1 = ((uint)(tmp32 >> 32));
                    // R9 is 0, so this step adds nothing to the high word, and the result stays a
                    // 32×32 unsigned product.
                    Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R9);
                    ctx.R1 = ((uint)(ctx.R0 * ctx.R9 + ctx.R1));
                    // The shifts by 6 and then 10 move the 64-bit pair right by 16 bits in total.
                    // The low word goes to offset 72 and the high word to 76. For example, a
                    // product of 0x1_2345_0000 stores 0x00012345 and 0.
                    ctx.R2 = ((uint)(ctx.R2 >> 6));
                    ctx.R2 = ((uint)(ctx.R2 | ctx.R1 << 26));
                    ctx.R1 = ((uint)(ctx.R1 >> 6));
                    ctx.R2 = ((uint)(ctx.R2 >> 10));
                    ctx.R2 = ((uint)(ctx.R2 | ctx.R1 << 22));
                    Memory.Write32(((uint)(ctx.R7 + 72)), ((uint)(ctx.R2)));
                    ctx.R0 = ((uint)(ctx.R1 >> 10));
                    Memory.Write32(((uint)(ctx.R7 + 76)), ((uint)(ctx.R0)));
                }
            }
L8:
            Scheduler.Cycles += 8;
            // Bit 6 is identical to bit 5, using request +16; the value goes to offset 70 and the
            // shifted product to offsets 80 and 84.
            var tmp33 = ((uint)(ctx.R6 & 64));
            ctx.Z = tmp33 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 24;
                ctx.R0 = ((uint)Loads.Halfword(ctx.R8 + 16));
                ctx.R1 = ((uint)Loads.Word(0x027E92CC));
                var tmp34 = ctx.R0;
                var tmp38 = ctx.R1;
                var tmp39 = ((uint)(tmp34 - tmp38));
                ctx.Z = tmp39 == 0;
                ctx.C = tmp34 >= tmp38;
                ctx.V = (int)((tmp34 ^ tmp38) & (tmp34 ^ tmp39)) < 0;
                if (ctx.C && !ctx.Z) ctx.R5 = ((uint)(6));
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 92;
                    ctx.R1 = ((uint)Loads.Word(0x027E92D0));
                    Memory.Write16(((uint)(ctx.R7 + 70)), ((ushort)(ctx.R0)));
                    Scheduler.Cycles += 2 + CPUTiming.UnsignedMultiply(ctx.R1);
                    var tmp40 = (ulong)ctx.R0 * (ulong)ctx.R1;
                    ctx.R2 = ((uint)(tmp40));
                    ctx.R1 = ((uint)(tmp40 >> 32));
                    Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R9);
                    ctx.R1 = ((uint)(ctx.R0 * ctx.R9 + ctx.R1));
                    ctx.R2 = ((uint)(ctx.R2 >> 6));
                    ctx.R2 = ((uint)(ctx.R2 | ctx.R1 << 26));
                    ctx.R1 = ((uint)(ctx.R1 >> 6));
                    ctx.R2 = ((uint)(ctx.R2 >> 10));
                    ctx.R2 = ((uint)(ctx.R2 | ctx.R1 << 22));
                    Memory.Write32(((uint)(ctx.R7 + 80)), ((uint)(ctx.R2)));
                    ctx.R0 = ((uint)(ctx.R1 >> 10));
                    Memory.Write32(((uint)(ctx.R7 + 84)), ((uint)(ctx.R0)));
                }
            }
L9:
            Scheduler.Cycles += 8;
            // Bit 7: request +18 is accepted if it is at most 190, or from 220 up to the word at
            // 0x027E92D4. Accepted values go to offset 64 via L10; rejected ones set status 6 via
            // L11. For example, 190 is stored, 200 fails, and 220 is stored when the limit is at
            // least 220.
            var tmp41 = ((uint)(ctx.R6 & 128));
            ctx.Z = tmp41 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 14;
            ctx.R1 = ((uint)Loads.Halfword(ctx.R8 + 18));
            var tmp25 = ctx.R1;
            var tmp26 = ((uint)(190));
            var tmp27 = ((uint)(tmp25 - tmp26));
            ctx.Z = tmp27 == 0;
            ctx.C = tmp25 >= tmp26;
            ctx.V = (int)((tmp25 ^ tmp26) & (tmp25 ^ tmp27)) < 0;
            // Values up to and including 190 skip the other tests and are stored at L10.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 8;
                var tmp42 = ctx.R1;
                var tmp43 = ((uint)(220));
                var tmp44 = ((uint)(tmp42 - tmp43));
                ctx.C = tmp42 >= tmp43;
                ctx.V = (int)((tmp42 ^ tmp43) & (tmp42 ^ tmp44)) < 0;
                // Values from 191 to 219 are rejected.
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    goto L11;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = ((uint)Loads.Word(0x027E92D4));
                var tmp45 = ctx.R1;
                var tmp46 = ctx.R0;
                var tmp47 = ((uint)(tmp45 - tmp46));
                ctx.Z = tmp47 == 0;
                ctx.C = tmp45 >= tmp46;
                ctx.V = (int)((tmp45 ^ tmp46) & (tmp45 ^ tmp47)) < 0;
                // Values above the limit word are rejected; anything else falls through into L10
                // and is stored.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L11;
                }
            }
L10:
            Scheduler.Cycles += 22;
            Memory.Write16(((uint)(ctx.R7 + 64)), ((ushort)(ctx.R1)));
            Scheduler.Cycles += 22;
            goto L12;
L11:
            Scheduler.Cycles += 4;
            ctx.R5 = ((uint)(6));
L12:
            Scheduler.Cycles += 8;
            // Bit 8 applies the same range rules as bit 7 to request +20, storing to offset 66
            // through L13 or setting status 6 through L14.
            var tmp51 = ((uint)(ctx.R6 & 256));
            ctx.Z = tmp51 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L15;
            }
            Scheduler.Cycles += 14;
            ctx.R1 = ((uint)Loads.Halfword(ctx.R8 + 20));
            var tmp35 = ctx.R1;
            var tmp36 = ((uint)(190));
            var tmp37 = ((uint)(tmp35 - tmp36));
            ctx.Z = tmp37 == 0;
            ctx.C = tmp35 >= tmp36;
            ctx.V = (int)((tmp35 ^ tmp36) & (tmp35 ^ tmp37)) < 0;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 8;
                var tmp52 = ctx.R1;
                var tmp53 = ((uint)(220));
                var tmp54 = ((uint)(tmp52 - tmp53));
                ctx.C = tmp52 >= tmp53;
                ctx.V = (int)((tmp52 ^ tmp53) & (tmp52 ^ tmp54)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    goto L14;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = ((uint)Loads.Word(0x027E92D4));
                var tmp55 = ctx.R1;
                var tmp56 = ctx.R0;
                var tmp57 = ((uint)(tmp55 - tmp56));
                ctx.Z = tmp57 == 0;
                ctx.C = tmp55 >= tmp56;
                ctx.V = (int)((tmp55 ^ tmp56) & (tmp55 ^ tmp57)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L14;
                }
            }
L13:
            Scheduler.Cycles += 22;
            Memory.Write16(((uint)(ctx.R7 + 66)), ((ushort)(ctx.R1)));
            Scheduler.Cycles += 22;
            goto L15;
L14:
            Scheduler.Cycles += 4;
            ctx.R5 = ((uint)(6));
L15:
            Scheduler.Cycles += 88;
            // Bits 9 to 13 are applied without range checks, each guarded by its own bit. Bit 9
            // copies request halfword +22 to offsets 152 and 1994.
            var tmp60 = ((uint)(ctx.R6 & 512));
            ctx.Z = tmp60 == 0;
            if (!ctx.Z) Scheduler.Cycles += 2;
            if (!ctx.Z) ctx.R1 = ((uint)Loads.Halfword(ctx.R8 + 22));
            if (!ctx.Z) ctx.R0 = ((uint)(ctx.R7 + 1792));
            if (!ctx.Z) Scheduler.Cycles += 14;
            if (!ctx.Z) Memory.Write16(((uint)(ctx.R7 + 152)), ((ushort)(ctx.R1)));
            if (!ctx.Z) Scheduler.Cycles += 14;
            if (!ctx.Z) Memory.Write16(((uint)ctx.R0 + 202), ((ushort)(ctx.R1)));
            var tmp61 = ((uint)(ctx.R6 & 1024));
            ctx.Z = tmp61 == 0;
            if (!ctx.Z) Scheduler.Cycles += 2;
            // Bits 10 and 11 copy request bytes +24 and +25, zero-extended, into halfwords at 146
            // and 148. Together with bit 13, these are the bits the 9-or-10 path may have cleared.
            if (!ctx.Z) ctx.R0 = ((uint)Memory.Read8(ctx.R8 + 24));
            if (!ctx.Z) Scheduler.Cycles += 14;
            if (!ctx.Z) Memory.Write16(((uint)(ctx.R7 + 146)), ((ushort)(ctx.R0)));
            var tmp62 = ((uint)(ctx.R6 & 2048));
            ctx.Z = tmp62 == 0;
            if (!ctx.Z) Scheduler.Cycles += 2;
            if (!ctx.Z) ctx.R0 = ((uint)Memory.Read8(ctx.R8 + 25));
            if (!ctx.Z) Scheduler.Cycles += 14;
            if (!ctx.Z) Memory.Write16(((uint)(ctx.R7 + 148)), ((ushort)(ctx.R0)));
            var tmp63 = ((uint)(ctx.R6 & 4096));
            ctx.Z = tmp63 == 0;
            if (!ctx.Z) Scheduler.Cycles += 2;
            if (!ctx.Z) ctx.R1 = ((uint)Memory.Read8(ctx.R8 + 26));
            // Bit 12 writes byte +26 to offset 154, then re-reads offset 154 and copies it to
            // offset 1996, so both hold the same zero-extended value.
            if (!ctx.Z) ctx.R0 = ((uint)(ctx.R7 + 1792));
            if (!ctx.Z) Scheduler.Cycles += 14;
            if (!ctx.Z) Memory.Write16(((uint)(ctx.R7 + 154)), ((ushort)(ctx.R1)));
            if (!ctx.Z) Scheduler.Cycles += 2;
            if (!ctx.Z) ctx.R1 = ((uint)Loads.Halfword(ctx.R7 + 154));
            if (!ctx.Z) Scheduler.Cycles += 14;
            if (!ctx.Z) Memory.Write16(((uint)ctx.R0 + 204), ((ushort)(ctx.R1)));
            var tmp64 = ((uint)(ctx.R6 & 8192));
            ctx.N = (int)tmp64 < 0;
            ctx.Z = tmp64 == 0;
            ctx.C = false;
            if (!ctx.Z) Scheduler.Cycles += 2;
            // Bit 13 writes byte +27 to offset 156.
            if (!ctx.Z) ctx.R0 = ((uint)Memory.Read8(ctx.R8 + 27));
            if (!ctx.Z) Scheduler.Cycles += 14;
            if (!ctx.Z) Memory.Write16(((uint)(ctx.R7 + 156)), ((ushort)(ctx.R0)));
            // The result saved from FUN_037FE584 is handed back to FUN_037FE598 before leaving.
            ctx.R0 = ((uint)(ctx.R4));
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E92B8;
            PushActiveCall(0x027E92B8);
            Funcs.FUN_037FE598(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E92B8)) return;
L16:
            Scheduler.Cycles += 14;
            // The status in R5 becomes the return value. The eight registers saved by the prologue
            // are then popped and SP is raised by 32.
            ctx.R0 = ((uint)(ctx.R5));
            uint tmpSP1 = ctx.R13;
            ctx.R4 = ((uint)Memory.Read32(((uint)(tmpSP1))));
            ctx.R5 = ((uint)Memory.Read32(((uint)tmpSP1 + 4)));
            ctx.R6 = ((uint)Memory.Read32(((uint)tmpSP1 + 8)));
            ctx.R7 = ((uint)Memory.Read32(((uint)tmpSP1 + 12)));
            ctx.R8 = ((uint)Memory.Read32(((uint)tmpSP1 + 16)));
            ctx.R9 = ((uint)Memory.Read32(((uint)tmpSP1 + 20)));
            ctx.R10 = ((uint)Memory.Read32(((uint)tmpSP1 + 24)));
            ctx.R14 = ((uint)Memory.Read32(((uint)tmpSP1 + 28)));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpSP1, 8);
            ctx.R13 = ((uint)(tmpSP1 + 32));
            uint tmpPC79 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpPC79, (tmpPC79 & 1) != 0);
            // A popped R14 equal to the entry return site means a normal return. Any other target
            // is first looked up among this routine's labels.
            if ((tmpPC79 & ~1u) != resumeSite)
            {
                switch (tmpPC79 & ~1u)
                {
                    case 0x027E9008:
                        goto L0;
                    case 0x027E9090:
                        goto L2;
                    case 0x027E90B0:
                        goto L3;
                    case 0x027E90DC:
                        goto L4;
                    case 0x027E9108:
                        goto L5;
                    case 0x027E9134:
                        goto L6;
                    case 0x027E9160:
                        goto L7;
                    case 0x027E91AC:
                        goto L8;
                    case 0x027E91F8:
                        goto L9;
                    case 0x027E9220:
                        goto L10;
                    case 0x027E9228:
                        goto L11;
                    case 0x027E922C:
                        goto L12;
                    case 0x027E9254:
                        goto L13;
                    case 0x027E925C:
                        goto L14;
                    case 0x027E9260:
                        goto L15;
                    default:
                        // Any other address in 0x027E8FC2..0x027E92C3 is not a valid target and
                        // raises JumpError. Addresses outside the routine go through IndirectJump,
                        // and then TailJump continues toward resumeSite.
                        if ((tmpPC79 & ~1u) - 0x027E8FC2u < 0x302u)
                        {
                            throw JumpError(@"FUN_027E8FC0", 0x027E92C0, tmpPC79);
                        }
                        break;
                }

                var tmpLR79 = ctx.R14;
                IndirectJump(ctx, tmpPC79);
                TailJump(ctx, tmpLR79, resumeSite);
            }

            // CPSR bit 5, the Thumb state bit, is cleared and then set from bit 0 of R14, so the
            // state matches the instruction set of the return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
