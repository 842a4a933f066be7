/*
 * Runs one Thumb routine on the emulated ARM9 context and uses R1 to choose between setting up and
 * releasing a group of words in the object passed in R0. Word +100 of the object is a flag set
 * that gates both directions. Set-up first makes sure +68 holds a descriptor pointer. With a
 * descriptor, sizes and attribute bits come from 184 bytes into it. Without one, a 24-byte block
 * on the stack is filled from +104 and +108. Both paths then call FUN_0202A110, FUN_0202A134,
 * FUN_02026E10 and FUN_02026998 in that order, store the results at +72, +80, +88 and +92, and
 * write the flags once at loc_0202BCDC. Every outside call is wrapped in PushActiveCall,
 * PopActiveCall and an unwinding check, and a label follows each call, so a pending resume at
 * entry can re-enter the routine at that call's return point. Cycles are charged to
 * Scheduler.Cycles block by block, and events are serviced at entry and at loc_0202BCDC.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works on the object in R0, kept in R5. When R1 is 0, it releases the blocks at +88, +72,
        /// +80, +76 and +84 if flag bits 0 and 2 of +100 are set. Otherwise it sets up those
        /// blocks, sizes and attributes if bit 2 is clear. Bit 2 marks the set-up state: it is set
        /// by set-up and cleared by release.
        /// </summary>
        public static void FUN_0202BB48(RecompContext ctx)
        {
            // This runs before the resume checks, so a resumed call is noted as well as a normal
            // one.
            Recomp.NoteEntry(0x202bb48);
            // The entry return address with the Thumb bit cleared. The epilogue compares the
            // popped target against it to decide on a plain return.
            uint lr = ctx.R14 & ~1u;
            // A pending resume jumps straight to the instruction after the call it names. Every
            // such label must keep matching the address passed to PushActiveCall and TryResumeAt.
            if (Recomp.HasPendingResume)
            {
                // The checks run in address order, and the first address that TakePendingResume
                // accepts picks the label. If none is accepted, execution falls through to the
                // normal entry. Every label except loc_Return has a check here. A resumed call
                // skips the prologue, so ctx.R13 must already point at the 48 bytes of locals and
                // the four saved words, and R5 must still hold the object.
                if (Recomp.TakePendingResume(0x202bb56))
                {
                    goto loc_0202BB56;
                }

                if (Recomp.TakePendingResume(0x202bb5e))
                {
                    goto loc_0202BB5E;
                }

                if (Recomp.TakePendingResume(0x202bb74))
                {
                    goto loc_0202BB74;
                }

                if (Recomp.TakePendingResume(0x202bb76))
                {
                    goto loc_0202BB76;
                }

                if (Recomp.TakePendingResume(0x202bb7e))
                {
                    goto loc_0202BB7E;
                }

                if (Recomp.TakePendingResume(0x202bb96))
                {
                    goto loc_0202BB96;
                }

                if (Recomp.TakePendingResume(0x202bba0))
                {
                    goto loc_0202BBA0;
                }

                if (Recomp.TakePendingResume(0x202bbaa))
                {
                    goto loc_0202BBAA;
                }

                if (Recomp.TakePendingResume(0x202bbc6))
                {
                    goto loc_0202BBC6;
                }

                if (Recomp.TakePendingResume(0x202bbd6))
                {
                    goto loc_0202BBD6;
                }

                if (Recomp.TakePendingResume(0x202bbda))
                {
                    goto loc_0202BBDA;
                }

                if (Recomp.TakePendingResume(0x202bbe2))
                {
                    goto loc_0202BBE2;
                }

                if (Recomp.TakePendingResume(0x202bbec))
                {
                    goto loc_0202BBEC;
                }

                if (Recomp.TakePendingResume(0x202bbfc))
                {
                    goto loc_0202BBFC;
                }

                if (Recomp.TakePendingResume(0x202bc0c))
                {
                    goto loc_0202BC0C;
                }

                if (Recomp.TakePendingResume(0x202bc0e))
                {
                    goto loc_0202BC0E;
                }

                if (Recomp.TakePendingResume(0x202bc14))
                {
                    goto loc_0202BC14;
                }

                if (Recomp.TakePendingResume(0x202bc1c))
                {
                    goto loc_0202BC1C;
                }

                if (Recomp.TakePendingResume(0x202bc2a))
                {
                    goto loc_0202BC2A;
                }

                if (Recomp.TakePendingResume(0x202bc2e))
                {
                    goto loc_0202BC2E;
                }

                if (Recomp.TakePendingResume(0x202bc32))
                {
                    goto loc_0202BC32;
                }

                if (Recomp.TakePendingResume(0x202bc4a))
                {
                    goto loc_0202BC4A;
                }

                if (Recomp.TakePendingResume(0x202bc54))
                {
                    goto loc_0202BC54;
                }

                if (Recomp.TakePendingResume(0x202bcdc))
                {
                    goto loc_0202BCDC;
                }

                if (Recomp.TakePendingResume(0x202bce2))
                {
                    goto loc_0202BCE2;
                }

                if (Recomp.TakePendingResume(0x202bcfc))
                {
                    goto loc_0202BCFC;
                }

                if (Recomp.TakePendingResume(0x202bd18))
                {
                    goto loc_0202BD18;
                }

                if (Recomp.TakePendingResume(0x202bd26))
                {
                    goto loc_0202BD26;
                }

                if (Recomp.TakePendingResume(0x202bd30))
                {
                    goto loc_0202BD30;
                }

                if (Recomp.TakePendingResume(0x202bd38))
                {
                    goto loc_0202BD38;
                }

                if (Recomp.TakePendingResume(0x202bd46))
                {
                    goto loc_0202BD46;
                }

                if (Recomp.TakePendingResume(0x202bd4a))
                {
                    goto loc_0202BD4A;
                }

                if (Recomp.TakePendingResume(0x202bd4e))
                {
                    goto loc_0202BD4E;
                }

                if (Recomp.TakePendingResume(0x202bd72))
                {
                    goto loc_0202BD72;
                }

                if (Recomp.TakePendingResume(0x202bd88))
                {
                    goto loc_0202BD88;
                }

                if (Recomp.TakePendingResume(0x202bd8c))
                {
                    goto loc_0202BD8C;
                }

                if (Recomp.TakePendingResume(0x202bd9a))
                {
                    goto loc_0202BD9A;
                }

                if (Recomp.TakePendingResume(0x202bd9c))
                {
                    goto loc_0202BD9C;
                }

                if (Recomp.TakePendingResume(0x202bda6))
                {
                    goto loc_0202BDA6;
                }

                if (Recomp.TakePendingResume(0x202bdaa))
                {
                    goto loc_0202BDAA;
                }

                if (Recomp.TakePendingResume(0x202bdb4))
                {
                    goto loc_0202BDB4;
                }

                if (Recomp.TakePendingResume(0x202bdb8))
                {
                    goto loc_0202BDB8;
                }

                if (Recomp.TakePendingResume(0x202bdc2))
                {
                    goto loc_0202BDC2;
                }

                if (Recomp.TakePendingResume(0x202bdc6))
                {
                    goto loc_0202BDC6;
                }

                if (Recomp.TakePendingResume(0x202bdce))
                {
                    goto loc_0202BDCE;
                }
            }

            // Pending events are handled at entry and at loc_0202BCDC, the only block reached by a
            // backward jump.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb40, 6, true);
            Recomp.NoteBlock(ctx, 0x202bb48);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                // Events are handled here before this routine changes any register or memory, so
                // the handler sees the context exactly as the caller left it.
                Recomp.HandleEvents(ctx, 0x202bb48);
            }

            // Saves R4, R5, R6 and R14 below SP, then reserves 48 more bytes for two 24-byte local
            // blocks at sp+0 and sp+24. The epilogue releases them in the opposite order.
            uint oldR13 = ctx.R13;
            // The words are stored as R4, R5, R6, R14 at rising addresses, and the epilogue reads
            // them back in that same order. If the order changes on one side only, the registers
            // are restored into the wrong places.
            uint r13 = oldR13 - 16;
            Write32(r13, ctx.R4);
            Write32(r13 + 4, ctx.R5);
            Write32(r13 + 8, ctx.R6);
            Write32(r13 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 4, true);
            // SP ends 64 bytes lower: 16 bytes for the saved registers and 48 for locals. The
            // block at sp+0 is used only on the no-descriptor path, and the block at sp+24 only on
            // the descriptor path.
            ctx.R13 = oldR13 - 16;
            ctx.R13 = ctx.R13 - 48;
            // R5 holds the object for the rest of the routine. Every later field access goes
            // through it, so each callee has to leave R5 unchanged.
            ctx.R5 = ctx.R0;
            // R1 is the mode argument. Any nonzero value selects set-up and zero selects release,
            // so R1 = 3 behaves the same as R1 = 1.
            uint minuend = ctx.R1;
            uint subtrahend = 0;
            uint result = minuend - subtrahend;
            // Z comes from R1 == 0. The word load on the next line leaves the flags unchanged, so
            // the branch still tests R1.
            ctx.Z = result == 0;
            // For R1 - 0 the overflow term is (R1 ^ 0) & (R1 ^ R1), which is always 0, so V is
            // cleared.
            ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ result)) < 0;
            // R0 carries the flags word into both paths. The release path tests it at loc_0202BD72
            // without reading it again.
            ctx.R0 = Word(ctx.R5 + 100);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bb56, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb40, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bd72, true);
                goto loc_0202BD72;
            }

        loc_0202BB56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb40, 3, true);
            // Tests flag bit 2. If it is already set, set-up is skipped and flags are left
            // unchanged.
            ctx.R0 = ctx.R0 << 29;
            // Shifting left by 29 moves flag bit 2 to bit 31, and shifting right by 31 isolates
            // it. For example, flags 0x0D give 1 and set-up is skipped, while flags 0x09 give 0
            // and set-up runs.
            uint flagBit = ctx.R0 >> 31;
            ctx.N = (int)flagBit < 0;
            ctx.Z = flagBit == 0;
            // C takes the last bit shifted out, which is bit 30 of the shifted value and therefore
            // flag bit 1.
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R0 = flagBit;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bb5e, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb40, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdce, true);
                goto loc_0202BDCE;
            }

        loc_0202BB5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb40, 1, true) + CPUTiming.FetchCycles(0x202bb60, 2, true);
            // When +68 is 0 and +96 is nonzero, FUN_02023278(R5 + 96, 0) is called and its result
            // is stored in +68. A zero +68 after that selects the no-descriptor path.
            ctx.R0 = Word(ctx.R5 + 68);
            // +68 is tested first, so an existing descriptor pointer is never replaced by a new
            // FUN_02023278 result.
            uint requiredFlags = ctx.R0;
            ctx.Z = requiredFlags == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bb76, true);
                goto loc_0202BB76;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb60, 3, true);
            // If +96 is also zero, no call is made, +68 stays 0, and loc_0202BB76 then sends
            // set-up to the no-descriptor path.
            ctx.R0 = Word(ctx.R5 + 96);
            uint value = ctx.R0;
            ctx.Z = value == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bb76, true);
                goto loc_0202BB76;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb60, 5, true);
            // R0 becomes R5 + 96, the address of the field rather than its value, so FUN_02023278
            // receives a pointer into the object.
            ctx.R0 = ctx.R5;
            uint addend = ctx.R0;
            uint addend2 = 96;
            uint result2 = addend + addend2;
            ctx.C = result2 < addend;
            ctx.V = (int)((addend ^ result2) & (addend2 ^ result2)) < 0;
            ctx.R0 = result2;
            uint value2 = 0;
            ctx.N = (int)value2 < 0;
            ctx.Z = value2 == 0;
            ctx.R1 = value2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023278, true);
            // R14 is the return point 0x202bb74 with bit 0 set, which marks a Thumb return
            // address. Every call in this routine sets R14 the same way: its return point plus 1.
            ctx.R14 = 0x202bb75;
            Recomp.PushActiveCall(0x202bb74);
            Funcs.FUN_02023278(ctx);
            // PopActiveCall runs before the unwinding check, so the call leaves the active list
            // whether the routine returns here or goes on.
            Recomp.PopActiveCall();
            // When unwinding, the routine returns at once unless the resume address is this call's
            // return point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bb74))
            {
                // Returning here skips the epilogue. SP stays 64 bytes below its entry value, and
                // the saved words stay on the stack.
                return;
            }

        loc_0202BB74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb60, 1, true);
            // A zero result is stored as well. In that case loc_0202BB76 sends set-up to the
            // no-descriptor path.
            Write32(ctx.R5 + 68, ctx.R0);

        loc_0202BB76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb60, 3, true);
            // R4 keeps the descriptor pointer, and later the descriptor area, across every call on
            // this path. It is read again after each of those calls, so the path depends on the
            // callees preserving R4.
            ctx.R4 = Word(ctx.R5 + 68);
            uint value3 = ctx.R4;
            ctx.Z = value3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bb7e, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb60, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bce2, true);
                goto loc_0202BCE2;
            }

        loc_0202BB7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb60, 1, true) + CPUTiming.FetchCycles(0x202bb80, 3, true);
            // The size-raising path runs only when both +104 and +108 are nonzero.
            ctx.R1 = Word(ctx.R5 + 104);
            // R4 now points 184 bytes into the block at +68. The fields read later at +0, +4, +12
            // and +18 are relative to that point.
            ctx.R4 = ctx.R4 + 184;
            uint value4 = ctx.R1;
            ctx.Z = value4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bbda, true);
                goto loc_0202BBDA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb80, 3, true);
            ctx.R0 = Word(ctx.R5 + 108);
            uint minuend2 = ctx.R0;
            uint subtrahend2 = 0;
            uint result3 = minuend2 - subtrahend2;
            ctx.Z = result3 == 0;
            ctx.C = minuend2 >= subtrahend2;
            ctx.V = (int)((minuend2 ^ subtrahend2) & (minuend2 ^ result3)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bbda, true);
                goto loc_0202BBDA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb80, 5, true);
            ctx.R0 = ctx.R13 + 24;
            ctx.R1 = 0;
            uint value5 = 24;
            ctx.N = (int)value5 < 0;
            ctx.Z = value5 == 0;
            ctx.R2 = value5;
            // This call is charged a flat 2 cycles instead of a JumpCycles amount. The
            // no-descriptor call to the same routine is charged the same way.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x202bb97;
            Recomp.PushActiveCall(0x202bb96);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bb96))
            {
                return;
            }

        loc_0202BB96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb80, 4, true);
            // Raises +104 to at least the descriptor word at +4, which is a max. For example, 0x10
            // against 0x40 stores 0x40, and 0x80 is left as it is.
            ctx.R1 = Word(ctx.R4 + 4);
            // +104 is read again from memory because R1 and R0 were reused for the FUN_01FF98E8
            // arguments.
            ctx.R0 = Word(ctx.R5 + 104);
            uint minuend3 = ctx.R0;
            uint subtrahend3 = ctx.R1;
            ctx.C = minuend3 >= subtrahend3;
            // The comparison is unsigned. For example, a descriptor value of 0x80000000 counts as
            // larger than 0x10 and replaces it.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bba0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bb80, 1, true);
                Write32(ctx.R5 + 104, ctx.R1);
            }

        loc_0202BBA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bba0, 4, true);
            // Same raise for +108 against the descriptor word at +12.
            ctx.R1 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R5 + 108);
            uint minuend4 = ctx.R0;
            uint subtrahend4 = ctx.R1;
            uint result4 = minuend4 - subtrahend4;
            ctx.C = minuend4 >= subtrahend4;
            ctx.V = (int)((minuend4 ^ subtrahend4) & (minuend4 ^ result4)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bbaa, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bba0, 1, true);
                Write32(ctx.R5 + 108, ctx.R1);
            }

        loc_0202BBAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bba0, 11, true) + CPUTiming.FetchCycles(0x202bbc0, 3, true);
            // The 24-byte block at sp+24 was just filled by FUN_01FF98E8(sp+24, 0, 24). Its low
            // three bits become 4, word +4 gets +104 and word +12 gets +108. Then
            // FUN_0202A110(block, 2) runs, and its result goes to +72.
            ctx.R1 = Word(ctx.R13 + 24);
            ctx.R0 = 7;
            // Only bits 0–2 change, and the upper 29 bits keep what FUN_01FF98E8 wrote. For
            // example, a word of 0x00000000 becomes 0x00000004.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 4;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 104);
            uint value6 = 2;
            ctx.N = (int)value6 < 0;
            ctx.Z = value6 == 0;
            ctx.R1 = value6;
            // Word +4 of the block (sp+28) takes +104, which has already been raised to at least
            // the descriptor's word +4.
            Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 108);
            // Word +12 (sp+36) takes +108. Words +8, +16 and +20 of the block stay as FUN_01FF98E8
            // left them.
            Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202a110, true);
            ctx.R14 = 0x202bbc7;
            Recomp.PushActiveCall(0x202bbc6);
            Funcs.FUN_0202A110(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bbc6))
            {
                return;
            }

        loc_0202BBC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbc0, 7, true);
            // +72 is written before the block is read back, so it holds FUN_0202A110's result
            // whatever value R1 ends up with.
            Write32(ctx.R5 + 72, ctx.R0);
            // R1 becomes 1 only when the low three bits read back from the block equal 2. They
            // were written as 4, so this depends on FUN_0202A110.
            ctx.R0 = Word(ctx.R13 + 24);
            ctx.R1 = 1;
            // Shifting left and then right by 29 keeps only bits 0–2. For example, 0x12 gives 2,
            // so R1 stays 1.
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 29;
            uint minuend5 = ctx.R0;
            uint subtrahend5 = 2;
            uint result5 = minuend5 - subtrahend5;
            ctx.Z = result5 == 0;
            ctx.C = minuend5 >= subtrahend5;
            ctx.V = (int)((minuend5 ^ subtrahend5) & (minuend5 ^ result5)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bbd6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbc0, 1, true);
                ctx.R1 = 0;
            }

        loc_0202BBD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbc0, 2, true);
            // R0 is word +12 of the local block, read after FUN_0202A110. Any change that call
            // made to the word is what FUN_0202A134 receives as its first argument.
            ctx.R0 = Word(ctx.R13 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202bc0e, true);
            goto loc_0202BC0E;

        loc_0202BBDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbc0, 3, true);
            // R1 still holds +104 from loc_0202BB7E, because this path is reached when +104 or
            // +108 is zero. For example, with +104 = 0 and descriptor word +4 = 0x40, 0 < 0x40, so
            // 0x40 is stored.
            ctx.R0 = Word(ctx.R4 + 4);
            uint minuend6 = ctx.R1;
            uint subtrahend6 = ctx.R0;
            ctx.C = minuend6 >= subtrahend6;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bbe2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbe0, 1, true);
                Write32(ctx.R5 + 104, ctx.R0);
            }

        loc_0202BBE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbe0, 4, true);
            ctx.R1 = Word(ctx.R4 + 12);
            // +108 is read again because the branch taken on a zero +104 leaves loc_0202BB7E
            // before +108 is loaded.
            ctx.R0 = Word(ctx.R5 + 108);
            uint minuend7 = ctx.R0;
            uint subtrahend7 = ctx.R1;
            ctx.C = minuend7 >= subtrahend7;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bbec, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbe0, 1, true);
                Write32(ctx.R5 + 108, ctx.R1);
            }

        // Both sizes are overwritten here with the descriptor's values, whatever the two
        // comparisons above stored. R1 = 2 is the second argument to FUN_0202A110.
        loc_0202BBEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbe0, 8, true);
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R1 = 2;
            Write32(ctx.R5 + 104, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 12);
            Write32(ctx.R5 + 108, ctx.R0);
            // R0 becomes R4, so FUN_0202A110 receives the descriptor area at [+68] + 184 itself,
            // instead of a stack copy.
            uint addend3 = ctx.R4;
            uint addend4 = 0;
            uint result6 = addend3 + addend4;
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0;
            ctx.C = result6 < addend3;
            ctx.V = (int)((addend3 ^ result6) & (addend4 ^ result6)) < 0;
            ctx.R0 = result6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202a110, true);
            ctx.R14 = 0x202bbfd;
            Recomp.PushActiveCall(0x202bbfc);
            Funcs.FUN_0202A110(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bbfc))
            {
                return;
            }

        loc_0202BBFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bbe0, 2, true) + CPUTiming.FetchCycles(0x202bc00, 5, true);
            Write32(ctx.R5 + 72, ctx.R0);
            // The low three bits of descriptor word +0 are read after the call. As on the other
            // path, R1 becomes 1 only when they equal 2.
            ctx.R0 = Word(ctx.R4);
            ctx.R1 = 1;
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 29;
            uint minuend8 = ctx.R0;
            uint subtrahend8 = 2;
            uint result7 = minuend8 - subtrahend8;
            ctx.Z = result7 == 0;
            ctx.C = minuend8 >= subtrahend8;
            ctx.V = (int)((minuend8 ^ subtrahend8) & (minuend8 ^ result7)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bc0c, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc00, 1, true);
                ctx.R1 = 0;
            }

        loc_0202BC0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc00, 1, true);
            // R0 is descriptor word +12, which equals +108 as stored above unless FUN_0202A110
            // changed it.
            ctx.R0 = Word(ctx.R4 + 12);

        // FUN_0202A134(size, R1, 2); its result goes to +80. R0 and R1 come from whichever branch
        // reached here.
        loc_0202BC0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc00, 3, true);
            uint value7 = 2;
            ctx.N = (int)value7 < 0;
            ctx.Z = value7 == 0;
            ctx.R2 = value7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202a134, true);
            ctx.R14 = 0x202bc15;
            Recomp.PushActiveCall(0x202bc14);
            Funcs.FUN_0202A134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bc14))
            {
                return;
            }

        loc_0202BC14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc00, 4, true);
            Write32(ctx.R5 + 80, ctx.R0);
            // R0 becomes R5, so FUN_02026E10 receives the object. Below, only whether its result
            // is zero matters.
            uint addend5 = ctx.R5;
            uint addend6 = 0;
            uint result8 = addend5 + addend6;
            ctx.N = (int)result8 < 0;
            ctx.Z = result8 == 0;
            ctx.C = result8 < addend5;
            ctx.V = (int)((addend5 ^ result8) & (addend6 ^ result8)) < 0;
            ctx.R0 = result8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026e10, true);
            ctx.R14 = 0x202bc1d;
            Recomp.PushActiveCall(0x202bc1c);
            Funcs.FUN_02026E10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bc1c))
            {
                return;
            }

        loc_0202BC1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc00, 2, true) + CPUTiming.FetchCycles(0x202bc20, 1, true);
            // When FUN_02026E10(R5) returns nonzero, the size passed on is the two's-complement
            // negation of +104 plus +108. For example, 0x20 + 0x10 gives 0xFFFFFFD0. Otherwise the
            // plain sum is passed.
            uint value8 = ctx.R0;
            ctx.Z = value8 == 0;
            // +104 is loaded between the test and the branch. A load leaves Z unchanged, so the
            // branch still tests FUN_02026E10's result.
            ctx.R1 = Word(ctx.R5 + 104);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bc2a, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc20, 4, true);
                ctx.R0 = Word(ctx.R5 + 108);
                // Both the sum and the negation wrap at 32 bits. For example, 0xFFFFFFF0 + 0x20
                // gives 0x10, which negates to 0xFFFFFFF0.
                ctx.R0 = ctx.R1 + ctx.R0;
                uint addend7 = ctx.R0;
                uint subtrahend10 = 0;
                uint result9 = subtrahend10 - addend7;
                ctx.N = (int)result9 < 0;
                ctx.Z = result9 == 0;
                ctx.C = subtrahend10 >= addend7;
                ctx.V = (int)((subtrahend10 ^ addend7) & (subtrahend10 ^ result9)) < 0;
                ctx.R0 = result9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bc2e, true);
                goto loc_0202BC2E;
            }

        loc_0202BC2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc20, 2, true);
            // This is a plain sum with no overflow check. For example, 0x20 + 0x10 passes 0x30.
            ctx.R0 = Word(ctx.R5 + 108);
            uint addend8 = ctx.R1;
            uint addend9 = ctx.R0;
            uint result10 = addend8 + addend9;
            ctx.N = (int)result10 < 0;
            ctx.Z = result10 == 0;
            ctx.C = result10 < addend8;
            ctx.V = (int)((addend8 ^ result10) & (addend9 ^ result10)) < 0;
            ctx.R0 = result10;

        loc_0202BC2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
            ctx.R14 = 0x202bc33;
            Recomp.PushActiveCall(0x202bc32);
            // Only R0 is set up for this call. On both branches R1 still holds +104 from
            // loc_0202BC1C when FUN_02026998 runs.
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bc32))
            {
                return;
            }

        loc_0202BC32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc20, 7, true) + CPUTiming.FetchCycles(0x202bc40, 4, true);
            // +88 takes FUN_02026998's result, and +92 = +88 + +104. For example, 0x02100000 +
            // 0x20 gives 0x02100020.
            Write32(ctx.R5 + 88, ctx.R0);
            // +88 is read back from memory rather than taken from R0, and R0 is then reused to
            // load +104.
            ctx.R1 = Word(ctx.R5 + 88);
            ctx.R0 = Word(ctx.R5 + 104);
            ctx.R3 = 1;
            ctx.R0 = ctx.R1 + ctx.R0;
            Write32(ctx.R5 + 92, ctx.R0);
            // R3 is 1 when bit 5 of the flags is set and 0 otherwise. It is the fourth argument of
            // FUN_0202B0BC(R5 + 4, R4, [+116], R3).
            ctx.R0 = Word(ctx.R5 + 100);
            // Shifting left by 26 moves flag bit 5 to bit 31, and shifting right by 31 isolates
            // it. For example, flags 0x2C give 1 and flags 0x0C give 0.
            ctx.R0 = ctx.R0 << 26;
            ctx.R0 = ctx.R0 >> 31;
            // value9 is zero only when the bit is 1. Only then does R3 keep its default of 1;
            // otherwise it becomes 0.
            uint value9 = ctx.R0 - 1;
            ctx.Z = value9 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bc4a, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc40, 1, true);
                ctx.R3 = 0;
            }

        loc_0202BC4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc40, 5, true);
            ctx.R2 = Word(ctx.R5 + 116);
            ctx.R0 = ctx.R5 + 4;
            uint addend10 = ctx.R4;
            uint addend11 = 0;
            uint result11 = addend10 + addend11;
            ctx.N = (int)result11 < 0;
            ctx.Z = result11 == 0;
            ctx.C = result11 < addend10;
            ctx.V = (int)((addend10 ^ result11) & (addend11 ^ result11)) < 0;
            ctx.R1 = result11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202b0bc, true);
            ctx.R14 = 0x202bc55;
            Recomp.PushActiveCall(0x202bc54);
            Funcs.FUN_0202B0BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bc54))
            {
                return;
            }

        // Copies bits 0–2, 3–5, 6–8 and 9 of the descriptor word [R4] into the same positions of
        // the halfword at [+72]+6 and keeps the halfword's other bits. The shifts by 16 only
        // truncate to 16 bits. For example, descriptor 0x2B5 puts 5, 6, 2 and 1 into the four
        // fields, so the low ten bits become 0x2B5.
        loc_0202BC54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bc40, 6, true) + CPUTiming.FetchCycles(0x202bc60, 16, true) + CPUTiming.FetchCycles(0x202bc80, 16, true) + CPUTiming.FetchCycles(0x202bca0, 16, true) + CPUTiming.FetchCycles(0x202bcc0, 14, true);
            ctx.R0 = 0;
            // R1 is the word at +72, the FUN_0202A110 result stored above, used as a base address.
            // The halfword at its +6 is read and rewritten four times, once for each field.
            ctx.R1 = Word(ctx.R5 + 72);
            // Clears the halfword at +16 before the attribute fields are rewritten.
            Write16(ctx.R5 + 16, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R1 + 6);
            ctx.R2 = 7;
            // ~7 clears bits 0–2 of the halfword before the descriptor field is ORed in.
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R2 = Word(ctx.R4);
            ctx.R2 = ctx.R2 << 29;
            ctx.R2 = ctx.R2 >> 29;
            ctx.R2 = ctx.R2 << 16;
            ctx.R3 = ctx.R2 >> 16;
            ctx.R2 = 7;
            ctx.R2 = ctx.R2 & ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R1 + 6, (ushort)ctx.R0);
            ctx.R1 = Word(ctx.R5 + 72);
            // 56 is 0x38, the mask for bits 3–5.
            ctx.R2 = 56;
            ctx.R0 = Halfword(ctx.R1 + 6);
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R2 = Word(ctx.R4);
            // Shifting left by 26 and then right by 29 extracts bits 3–5 of the descriptor word as
            // a value from 0 to 7.
            ctx.R2 = ctx.R2 << 26;
            ctx.R2 = ctx.R2 >> 29;
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            // Shifting left by 29 and then right by 26 moves that value back up to bits 3–5. For
            // example, 6 becomes 0x30.
            ctx.R2 = ctx.R2 << 29;
            ctx.R2 = ctx.R2 >> 26;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R1 + 6, (ushort)ctx.R0);
            ctx.R3 = Word(ctx.R4);
            ctx.R2 = Word(ctx.R5 + 72);
            // Shifting left by 23 and then right by 29 extracts bits 6–8 of the descriptor word.
            ctx.R3 = ctx.R3 << 23;
            ctx.R3 = ctx.R3 >> 29;
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = ctx.R3 >> 16;
            ctx.R3 = ctx.R3 << 29;
            ctx.R1 = Halfword(ctx.R2 + 6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202bdd4);
            // 0xFFFFFE3F clears bits 6–8 (0x1C0). The ReadWordCycles charge just above is a word
            // read at 0x202bdd4 for this value.
            ctx.R0 = 4294966847;
            // Together with the shift left by 29 above, the shift right by 23 puts the value at
            // bits 6–8. For example, 5 becomes 0x140.
            ctx.R3 = ctx.R3 >> 23;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 | ctx.R3;
            Write16(ctx.R2 + 6, (ushort)ctx.R1);
            ctx.R2 = Word(ctx.R5 + 72);
            ctx.R1 = ctx.R0;
            ctx.R3 = Halfword(ctx.R2 + 6);
            // 0xFFFFFE3F - 64 is 0xFFFFFDFF, which clears only bit 9.
            ctx.R1 = ctx.R1 - 64;
            ctx.R1 = ctx.R1 & ctx.R3;
            ctx.R3 = Word(ctx.R4);
            // Shifting left by 22 and then right by 31 takes bit 9 of the descriptor word.
            // Shifting left by 31 and then right by 22 puts it back at bit 9.
            ctx.R3 = ctx.R3 << 22;
            ctx.R3 = ctx.R3 >> 31;
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = ctx.R3 >> 16;
            ctx.R3 = ctx.R3 << 31;
            ctx.R3 = ctx.R3 >> 22;
            ctx.R1 = ctx.R1 | ctx.R3;
            Write16(ctx.R2 + 6, (ushort)ctx.R1);
            ctx.R1 = Halfword(ctx.R4 + 18);
            // Set-up with a descriptor sets flag bits 2 and 3 and clears bits 4, 7, 8 and 9. R1
            // already holds the value without bits 4 and 9, and loc_0202BCDC removes bits 7 and 8.
            // For example, 0x391 becomes 0x00D.
            ctx.R2 = Word(ctx.R5 + 100);
            // +124 takes the descriptor halfword at +18, zero-extended.
            Write32(ctx.R5 + 124, ctx.R1);
            // Bits 2 and 3 are set and bit 4 is cleared. For example, flags 0x391 become 0x38D.
            ctx.R1 = 4;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = 8;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = 16;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R0;
            // R1 becomes 0xFFFFFDFF again and clears bit 9 from the new flags, so 0x38D becomes
            // 0x18D.
            ctx.R1 = ctx.R1 - 64;
            ctx.R1 = ctx.R1 & ctx.R2;
            uint addend12 = ctx.R0;
            uint addend13 = 64;
            // R0 becomes 0xFFFFFE3F + 64 = 0xFFFFFE7F, the mask that loc_0202BCDC applies. 0x18D &
            // 0xFFFFFE7F is 0x00D.
            uint result12 = addend12 + addend13;
            ctx.C = result12 < addend12;
            ctx.V = (int)((addend12 ^ result12) & (addend13 ^ result12)) < 0;
            ctx.R0 = result12;

        // Reached by a backward jump from the no-descriptor path, so the block is noted and
        // pending events are handled again before the flags are written.
        loc_0202BCDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bcc0, 2, true) + CPUTiming.FetchCycles(0x202bce0, 1, true);
            Recomp.NoteBlock(ctx, 0x202bcdc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x202bcdc);
            }

            // On both paths into this block, R0 holds the mask and R1 the new flags. Their AND is
            // written back as the whole flags word.
            uint value10 = ctx.R0 & ctx.R1;
            ctx.N = (int)value10 < 0;
            ctx.Z = value10 == 0;
            ctx.R0 = value10;
            // This is the only write of +100 during set-up, so bit 2 is set only after every
            // set-up call has returned. A call that unwinds earlier leaves bit 2 clear.
            Write32(ctx.R5 + 100, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdce, true);
            goto loc_0202BDCE;

        // With no descriptor, set-up needs both +104 and +108 nonzero. If either is zero, the
        // routine exits without touching the flags.
        loc_0202BCE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bce0, 3, true);
            ctx.R0 = Word(ctx.R5 + 104);
            uint value11 = ctx.R0;
            uint value12 = 0;
            uint result13 = value11 - value12;
            ctx.N = (int)result13 < 0;
            ctx.Z = result13 == 0;
            ctx.C = value11 >= value12;
            ctx.V = (int)((value11 ^ value12) & (value11 ^ result13)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdce, true);
                goto loc_0202BDCE;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bce0, 3, true);
            ctx.R0 = Word(ctx.R5 + 108);
            uint value13 = ctx.R0;
            uint value14 = 0;
            uint result14 = value13 - value14;
            ctx.N = (int)result14 < 0;
            ctx.Z = result14 == 0;
            ctx.C = value13 >= value14;
            ctx.V = (int)((value13 ^ value14) & (value13 ^ result14)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdce, true);
                goto loc_0202BDCE;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bce0, 7, true);
            // R6 keeps the block address sp+0 across FUN_01FF98E8 so it can be passed again to
            // FUN_0202A110.
            ctx.R6 = ctx.R13;
            uint addend14 = ctx.R6;
            uint addend15 = 0;
            uint result15 = addend14 + addend15;
            ctx.C = result15 < addend14;
            ctx.V = (int)((addend14 ^ result15) & (addend15 ^ result15)) < 0;
            ctx.R0 = result15;
            ctx.R1 = 0;
            ctx.R2 = 24;
            uint value15 = 0;
            ctx.N = (int)value15 < 0;
            ctx.Z = value15 == 0;
            // R4 is reused here as the default 0 for the second FUN_0202A134 argument, since no
            // descriptor is held.
            ctx.R4 = value15;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x202bcfd;
            Recomp.PushActiveCall(0x202bcfc);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bcfc))
            {
                return;
            }

        loc_0202BCFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bce0, 2, true) + CPUTiming.FetchCycles(0x202bd00, 12, true);
            // This is the same fill as the sp+24 block gets on the descriptor path, done on the
            // block at sp+0: bits 0–2 become 4, word +4 takes +104 and word +12 takes +108. Here
            // +104 and +108 are used as they are, with no raise.
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = 7;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 4;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 104);
            ctx.R1 = 2;
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 108);
            Write32(ctx.R13 + 12, ctx.R0);
            uint addend16 = ctx.R6;
            uint addend17 = 0;
            uint result16 = addend16 + addend17;
            ctx.N = (int)result16 < 0;
            ctx.Z = result16 == 0;
            ctx.C = result16 < addend16;
            ctx.V = (int)((addend16 ^ result16) & (addend17 ^ result16)) < 0;
            ctx.R0 = result16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202a110, true);
            ctx.R14 = 0x202bd19;
            Recomp.PushActiveCall(0x202bd18);
            Funcs.FUN_0202A110(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bd18))
            {
                return;
            }

        loc_0202BD18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd00, 4, true) + CPUTiming.FetchCycles(0x202bd20, 2, true);
            // +72 takes FUN_0202A110's result, as on the descriptor path.
            Write32(ctx.R5 + 72, ctx.R0);
            ctx.R0 = Word(ctx.R13);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 29;
            // R4 becomes 1 only when the block's low three bits read back as 2; otherwise it stays
            // 0.
            uint value18 = ctx.R0 - 2;
            ctx.Z = value18 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bd26, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd20, 1, true);
                ctx.R4 = 1;
            }

        loc_0202BD26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd20, 5, true);
            // The first argument is word +12 of the block at sp+0, read after FUN_0202A110 has
            // run.
            ctx.R0 = Word(ctx.R13 + 12);
            uint value19 = ctx.R4;
            uint value20 = 0;
            uint value21 = value19 + value20;
            ctx.C = value21 < value19;
            ctx.V = (int)((value19 ^ value21) & (value20 ^ value21)) < 0;
            ctx.R1 = value21;
            uint value22 = 2;
            ctx.N = (int)value22 < 0;
            ctx.Z = value22 == 0;
            ctx.R2 = value22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202a134, true);
            ctx.R14 = 0x202bd31;
            Recomp.PushActiveCall(0x202bd30);
            Funcs.FUN_0202A134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bd30))
            {
                return;
            }

        loc_0202BD30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd20, 4, true);
            Write32(ctx.R5 + 80, ctx.R0);
            uint addend18 = ctx.R5;
            uint addend19 = 0;
            uint result17 = addend18 + addend19;
            ctx.N = (int)result17 < 0;
            ctx.Z = result17 == 0;
            ctx.C = result17 < addend18;
            ctx.V = (int)((addend18 ^ result17) & (addend19 ^ result17)) < 0;
            ctx.R0 = result17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026e10, true);
            ctx.R14 = 0x202bd39;
            Recomp.PushActiveCall(0x202bd38);
            Funcs.FUN_02026E10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bd38))
            {
                return;
            }

        loc_0202BD38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd20, 3, true);
            // This is the same sign choice as at loc_0202BC1C: a nonzero FUN_02026E10 result
            // passes the negated sum.
            uint value23 = ctx.R0;
            ctx.Z = value23 == 0;
            ctx.R1 = Word(ctx.R5 + 104);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bd46, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd20, 1, true) + CPUTiming.FetchCycles(0x202bd40, 3, true);
                ctx.R0 = Word(ctx.R5 + 108);
                ctx.R0 = ctx.R1 + ctx.R0;
                uint addend20 = ctx.R0;
                uint value24 = 0;
                uint result18 = value24 - addend20;
                ctx.N = (int)result18 < 0;
                ctx.Z = result18 == 0;
                ctx.C = value24 >= addend20;
                ctx.V = (int)((value24 ^ addend20) & (value24 ^ result18)) < 0;
                ctx.R0 = result18;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bd4a, true);
                goto loc_0202BD4A;
            }

        loc_0202BD46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd40, 2, true);
            ctx.R0 = Word(ctx.R5 + 108);
            uint addend21 = ctx.R1;
            uint addend22 = ctx.R0;
            uint result19 = addend21 + addend22;
            ctx.N = (int)result19 < 0;
            ctx.Z = result19 == 0;
            ctx.C = result19 < addend21;
            ctx.V = (int)((addend21 ^ result19) & (addend22 ^ result19)) < 0;
            ctx.R0 = result19;

        loc_0202BD4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd40, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
            ctx.R14 = 0x202bd4f;
            Recomp.PushActiveCall(0x202bd4e);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bd4e))
            {
                return;
            }

        loc_0202BD4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd40, 9, true) + CPUTiming.FetchCycles(0x202bd60, 9, true);
            // +88 and +92 are set as on the descriptor path, with +92 = +88 + +104.
            Write32(ctx.R5 + 88, ctx.R0);
            ctx.R1 = Word(ctx.R5 + 88);
            ctx.R0 = Word(ctx.R5 + 104);
            ctx.R0 = ctx.R1 + ctx.R0;
            Write32(ctx.R5 + 92, ctx.R0);
            // Set-up without a descriptor sets bits 2, 3 and 9 (8 << 6 is 512) and clears bits 4,
            // 7 and 8 through the 0xFFFFFE7F mask at loc_0202BCDC. For example, 0x391 becomes
            // 0x20D. This path never runs FUN_0202B0BC or the attribute copy.
            ctx.R1 = Word(ctx.R5 + 100);
            ctx.R0 = 4;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R2 = ctx.R1;
            ctx.R0 = 8;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R1 = 16;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R0 = ctx.R0 << 6;
            uint addend23 = ctx.R2;
            uint addend24 = 0;
            uint result20 = addend23 + addend24;
            ctx.C = result20 < addend23;
            ctx.V = (int)((addend23 ^ result20) & (addend24 ^ result20)) < 0;
            ctx.R1 = result20;
            // ORing with 512 sets bit 9. For example, flags 0x001 are 0x00D before this OR and
            // 0x20D after it.
            ctx.R1 = ctx.R1 | ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202bdd8);
            // The mask 0xFFFFFE7F is charged as a word read at 0x202bdd8. It keeps bit 9, so this
            // path leaves bit 9 set.
            ctx.R0 = 4294966911;
            // This jump goes backward to loc_0202BCDC, the same block that ends the descriptor
            // path.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202bcdc, true);
            goto loc_0202BCDC;

        // Release runs only when flag bits 0 and 2 are both set; otherwise nothing is changed.
        loc_0202BD72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd60, 3, true);
            // Shifting left by 31 keeps only flag bit 0, at bit 31, and shifting right by 31
            // brings it back, so R1 is flag bit 0.
            ctx.R1 = ctx.R0 << 31;
            uint addend25 = ctx.R1 >> 31;
            ctx.N = (int)addend25 < 0;
            ctx.Z = addend25 == 0;
            // R1 << 31 can only have bit 31 set, so bit 30 is 0 and C is cleared here.
            ctx.C = ((ctx.R1 & 0x40000000) != 0);
            ctx.R1 = addend25;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdce, true);
                goto loc_0202BDCE;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd60, 3, true);
            // R0 still holds the flags read at entry, because only R1 was changed above.
            ctx.R0 = ctx.R0 << 29;
            uint addend26 = ctx.R0 >> 31;
            ctx.N = (int)addend26 < 0;
            ctx.Z = addend26 == 0;
            // Here too C becomes flag bit 1, as at loc_0202BB56.
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R0 = addend26;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdce, true);
                goto loc_0202BDCE;
            }

            // Each nonzero handle is passed to its release call and then zeroed, so a second
            // release skips it. +88 goes to FUN_02026CE8, +72 and +76 to FUN_02023664, +80 and +84
            // to FUN_0202364C.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd60, 1, true) + CPUTiming.FetchCycles(0x202bd80, 2, true);
            // R0 carries +88 as the argument to FUN_02026CE8.
            ctx.R0 = Word(ctx.R5 + 88);
            uint minuend9 = ctx.R0;
            uint subtrahend9 = 0;
            uint result21 = minuend9 - subtrahend9;
            ctx.N = (int)result21 < 0;
            ctx.Z = result21 == 0;
            ctx.C = minuend9 >= subtrahend9;
            ctx.V = (int)((minuend9 ^ subtrahend9) & (minuend9 ^ result21)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bd8c, true);
                goto loc_0202BD8C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026ce8, true);
            ctx.R14 = 0x202bd89;
            Recomp.PushActiveCall(0x202bd88);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bd88))
            {
                return;
            }

        loc_0202BD88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd80, 2, true);
            ctx.R0 = 0;
            Write32(ctx.R5 + 88, ctx.R0);

        loc_0202BD8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd80, 5, true);
            // R0 holds +72, which is both the value tested and the FUN_02023664 argument.
            ctx.R0 = Word(ctx.R5 + 72);
            // R4 = 0 is the value stored into +92 now and into +72 after FUN_02023664, so R4 must
            // survive that call.
            ctx.R4 = 0;
            // +92 is cleared whenever release runs, whether or not +88 or +72 were nonzero.
            Write32(ctx.R5 + 92, ctx.R4);
            uint value25 = ctx.R0;
            uint value26 = 0;
            uint result22 = value25 - value26;
            ctx.N = (int)result22 < 0;
            ctx.Z = result22 == 0;
            ctx.C = value25 >= value26;
            ctx.V = (int)((value25 ^ value26) & (value25 ^ result22)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bd9c, true);
                goto loc_0202BD9C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023664, true);
            ctx.R14 = 0x202bd9b;
            Recomp.PushActiveCall(0x202bd9a);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bd9a))
            {
                return;
            }

        loc_0202BD9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd80, 1, true);
            Write32(ctx.R5 + 72, ctx.R4);

        loc_0202BD9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bd80, 2, true) + CPUTiming.FetchCycles(0x202bda0, 1, true);
            ctx.R0 = Word(ctx.R5 + 80);
            uint value27 = ctx.R0;
            uint value28 = 0;
            uint result23 = value27 - value28;
            ctx.N = (int)result23 < 0;
            ctx.Z = result23 == 0;
            ctx.C = value27 >= value28;
            ctx.V = (int)((value27 ^ value28) & (value27 ^ result23)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdaa, true);
                goto loc_0202BDAA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bda0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202364c, true);
            ctx.R14 = 0x202bda7;
            Recomp.PushActiveCall(0x202bda6);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bda6))
            {
                return;
            }

        loc_0202BDA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bda0, 2, true);
            ctx.R0 = 0;
            Write32(ctx.R5 + 80, ctx.R0);

        loc_0202BDAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bda0, 3, true);
            // +76 and +84 are released here, but set-up in this routine never writes them.
            ctx.R0 = Word(ctx.R5 + 76);
            uint value29 = ctx.R0;
            uint value30 = 0;
            uint result24 = value29 - value30;
            ctx.N = (int)result24 < 0;
            ctx.Z = result24 == 0;
            ctx.C = value29 >= value30;
            ctx.V = (int)((value29 ^ value30) & (value29 ^ result24)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdb8, true);
                goto loc_0202BDB8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bda0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023664, true);
            ctx.R14 = 0x202bdb5;
            Recomp.PushActiveCall(0x202bdb4);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bdb4))
            {
                return;
            }

        loc_0202BDB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bda0, 2, true);
            ctx.R0 = 0;
            Write32(ctx.R5 + 76, ctx.R0);

        loc_0202BDB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bda0, 3, true);
            ctx.R0 = Word(ctx.R5 + 84);
            uint value31 = ctx.R0;
            uint value32 = 0;
            uint result25 = value31 - value32;
            ctx.N = (int)result25 < 0;
            ctx.Z = result25 == 0;
            ctx.C = value31 >= value32;
            ctx.V = (int)((value31 ^ value32) & (value31 ^ result25)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202bdc6, true);
                goto loc_0202BDC6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bda0, 1, true) + CPUTiming.FetchCycles(0x202bdc0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202364c, true);
            ctx.R14 = 0x202bdc3;
            Recomp.PushActiveCall(0x202bdc2);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202bdc2))
            {
                return;
            }

        loc_0202BDC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bdc0, 2, true);
            ctx.R0 = 0;
            Write32(ctx.R5 + 84, ctx.R0);

        // Clearing bit 2 marks the object as released, so release is skipped next time and set-up
        // runs again.
        loc_0202BDC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202bdc0, 4, true);
            ctx.R1 = Word(ctx.R5 + 100);
            ctx.R0 = 4;
            // Only bit 2 is cleared and bit 0 stays set, so the next release with R1 = 0 stops at
            // the bit 2 test. For example, flags 0x00D become 0x009.
            uint value33 = ctx.R1 & ~ctx.R0;
            ctx.N = (int)value33 < 0;
            ctx.Z = value33 == 0;
            ctx.R1 = value33;
            Write32(ctx.R5 + 100, ctx.R1);

        // Drops the 48-byte locals, then pops R4, R5, R6 and the return target.
        loc_0202BDCE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202bdc0, 2, true);
            // This undoes the 48-byte reservation. The 16 bytes above it are the four words pushed
            // at entry.
            ctx.R13 = ctx.R13 + 48;
            uint addr90 = ctx.R13;
            uint addr = addr90;
            ctx.R4 = Read32(addr);
            ctx.R5 = Read32(addr + 4);
            ctx.R6 = Read32(addr + 8);
            // The saved R14 word is not loaded back into ctx.R14; it becomes the jump target.
            uint target = Read32(addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = addr90 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target equal to the entry return address is an ordinary return. Any other target
            // is dispatched as a jump.
            if ((target & ~1u) == lr)
            {
                // On this path SP is back at its entry value, and R4, R5 and R6 hold the caller's
                // values again.
                goto loc_Return;
            }

            uint targetAddress = target & ~1u;
            // The cases are exactly the labels that are not call return points. A popped target
            // equal to a call return point matches no case and throws below.
            switch (targetAddress)
            {
                case 0x202bb56:
                    goto loc_0202BB56;
                case 0x202bb5e:
                    goto loc_0202BB5E;
                case 0x202bb76:
                    goto loc_0202BB76;
                case 0x202bb7e:
                    goto loc_0202BB7E;
                case 0x202bba0:
                    goto loc_0202BBA0;
                case 0x202bbaa:
                    goto loc_0202BBAA;
                case 0x202bbd6:
                    goto loc_0202BBD6;
                case 0x202bbda:
                    goto loc_0202BBDA;
                case 0x202bbe2:
                    goto loc_0202BBE2;
                case 0x202bbec:
                    goto loc_0202BBEC;
                case 0x202bc0c:
                    goto loc_0202BC0C;
                case 0x202bc0e:
                    goto loc_0202BC0E;
                case 0x202bc2a:
                    goto loc_0202BC2A;
                case 0x202bc2e:
                    goto loc_0202BC2E;
                case 0x202bc4a:
                    goto loc_0202BC4A;
                case 0x202bcdc:
                    goto loc_0202BCDC;
                case 0x202bce2:
                    goto loc_0202BCE2;
                case 0x202bd26:
                    goto loc_0202BD26;
                case 0x202bd46:
                    goto loc_0202BD46;
                case 0x202bd4a:
                    goto loc_0202BD4A;
                case 0x202bd72:
                    goto loc_0202BD72;
                case 0x202bd8c:
                    goto loc_0202BD8C;
                case 0x202bd9c:
                    goto loc_0202BD9C;
                case 0x202bdaa:
                    goto loc_0202BDAA;
                case 0x202bdb8:
                    goto loc_0202BDB8;
                case 0x202bdc6:
                    goto loc_0202BDC6;
                case 0x202bdce:
                    goto loc_0202BDCE;
            }

            // Targets from 0x202bb4a up to 0x202bddb that match no label above are inside this
            // routine but not enterable, so they raise a jump error. Targets outside that range
            // leave through an indirect jump followed by a tail jump.
            if (targetAddress - 0x202bb4a < 658)
            {
                throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_0202BB48), 0x202bdd0, target);
            }

            // R14 is copied before IndirectJump runs. The epilogue never reloads it, so it holds
            // the last value written by this routine's calls, or the entry value on a path with no
            // call.
            uint addr71 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
            LibRecomp.ARM9.Recomp.TailJump(ctx, addr71, lr);

        // Only CPSR bit 5 is changed, and it is taken from bit 0 of the return address.
        loc_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
        }
    }
}
