/*
 * Recompiled ARM9 routines, each a C# method that reads and changes a shared RecompContext
 * (registers, N/Z/C/V flags, CPSR) and emulated memory, and adds the cost of fetches, loads,
 * stores and branches to Scheduler.Cycles. Each method calls NoteEntry and notes its first block,
 * then calls HandleEvents once the cycle count reaches Scheduler.NextEvent. Methods that call out
 * save R4 and LR on the emulated stack. They then call either a fixed routine or a function
 * pointer taken from a table at an object's first word, and jump to the popped LR to return. A
 * pending resume can restart a method at the block after a call. At every exit the target is
 * compared with the caller's LR before falling back to IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the incoming R0 in R4 across a direct call to FUN_0202BAE0, then returns that same
        /// value in R0 with the caller's R4 restored from the stack.
        /// </summary>
        public static void FUN_0206BA7C(RecompContext ctx)
        {
            NoteEntry(33995388);

            // The caller's return address with bit 0 cleared; each exit compares its jump target
            // with this to tell a plain return from a jump elsewhere.
            uint uVar4 = ctx.R14 & 0xfffffffe;
            // The first block runs unless a resume is pending at the block at 0206ba84. In that
            // case execution goes straight to the restore-and-return code, which relies on R4 and
            // the stack as the first block left them.
            if (!HasPendingResume || !TakePendingResume(33995396)) {
                // @0206ba7c
                Scheduler.Cycles += FetchCycles(33995360, 2, true) + FetchCycles(33995392, 2, true);
                NoteBlock(ctx, 33995388);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33995388);
                uint uVar1 = ctx.R13;
                // R4 is stored at R13-8 and LR at R13-4, the same order in which the pop further
                // down reads them back.
                uint uVar2 = uVar1 - 8;
                Write32(uVar2, ctx.R4);
                Write32(uVar2 + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(uVar2, 2, true);
                ctx.R13 = uVar1 - 8;
                uint uVar3 = ctx.R0;
                uint uVar4_1 = 0;
                // Adding zero copies R0 into R4 while setting flags: N and Z follow the value, and
                // C and V always come out false because the sum cannot wrap.
                uint uVar5 = uVar3 + uVar4_1;
                ctx.N = (int)uVar5 < 0;
                ctx.Z = uVar5 == 0;
                ctx.C = uVar5 < uVar3;
                ctx.V = (int)((uVar3 ^ uVar5) & (uVar4_1 ^ uVar5)) < 0;
                ctx.R4 = uVar5;
                Scheduler.Cycles += JumpCycles(0x202BAE0, true);
                // The return address is the next instruction's address with bit 0 set, so the
                // callee returns in Thumb state; PushActiveCall gets it with bit 0 clear.
                ctx.R14 = 0x206ba85;
                PushActiveCall(0x206ba84);
                Funcs.FUN_0202BAE0(ctx);
                PopActiveCall();
                // If an unwind is in progress and cannot resume at the block at 0206ba84, the
                // method returns at once without running its epilogue.
                if (IsUnwinding && !TryResumeAt(33995396)) return;
            }
            // @0206ba84
            Scheduler.Cycles += 1 + FetchCycles(33995392, 2, true);
            uint uVar8 = ctx.R4;
            uint uVar9 = 0;
            uint uVar10 = uVar8 + uVar9;
            ctx.N = (int)uVar10 < 0;
            ctx.Z = uVar10 == 0;
            ctx.C = uVar10 < uVar8;
            ctx.V = (int)((uVar8 ^ uVar10) & (uVar9 ^ uVar10)) < 0;
            // R0 gets the value saved in R4 at entry, so the method's result is its own argument.
            ctx.R0 = uVar10;
            uint uVar11 = ctx.R13;
            uint addr12 = uVar11;
            ctx.R4 = Read32(addr12);
            uint uVar12 = Read32(addr12 + 4);
            Scheduler.Cycles -= SequentialSaving(addr12, 2, false);
            // R13 is back to its entry value, and the popped LR becomes the jump target.
            ctx.R13 = uVar11 + 8;
            uint uVar13 = uVar12;
            Scheduler.Cycles += JumpCycles(uVar13, (uVar13 & 1) != 0);
            // Plain return: the popped target matches the caller's LR, so only the T bit is
            // updated from bit 0 of the target.
            if ((uVar13 & ~(uint)1) == uVar4) {
                // The T bit (bit 5) is taken from bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (uVar13 & 1) << 5);
                return;
            }
            uint uVar14 = ctx.R14;
            // Unsigned subtraction makes this one comparison a range check. Targets from 33995390
            // to 33995399 give 0 to 9 and throw, while any target below 33995390 wraps to a huge
            // number and passes.
            if ((uVar13 & ~(uint)1) - 33995390 < 10) throw JumpError("FUN_0206BA7C", 33995398, uVar13);
            // Any other target is run through IndirectJump, and TailJump then continues with the
            // saved R14 and the caller's return address.
            IndirectJump(ctx, uVar13);
            TailJump(ctx, uVar14, uVar4);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (uVar13 & 1) << 5);
        }

        /// <summary>
        /// Same steps as FUN_0206BA7C: the argument is kept in R4 across a call to FUN_0202BAE0 and
        /// returned in R0. It resumes at the block at 0206ba90 and throws for targets 33995402 to
        /// 33995411.
        /// </summary>
        public static void FUN_0206BA88(RecompContext ctx)
        {
            NoteEntry(33995400);

            uint uVar4 = ctx.R14 & 0xfffffffe;
            if (!HasPendingResume || !TakePendingResume(33995408)) {
                // @0206ba88
                Scheduler.Cycles += FetchCycles(33995392, 4, true);
                NoteBlock(ctx, 33995400);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33995400);
                uint uVar1 = ctx.R13;
                uint uVar2 = uVar1 - 8;
                Write32(uVar2, ctx.R4);
                Write32(uVar2 + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(uVar2, 2, true);
                ctx.R13 = uVar1 - 8;
                uint uVar3 = ctx.R0;
                uint uVar4_1 = 0;
                uint uVar5 = uVar3 + uVar4_1;
                ctx.N = (int)uVar5 < 0;
                ctx.Z = uVar5 == 0;
                ctx.C = uVar5 < uVar3;
                ctx.V = (int)((uVar3 ^ uVar5) & (uVar4_1 ^ uVar5)) < 0;
                ctx.R4 = uVar5;
                Scheduler.Cycles += JumpCycles(0x202BAE0, true);
                ctx.R14 = 0x206ba91;
                PushActiveCall(0x206ba90);
                Funcs.FUN_0202BAE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33995408)) return;
            }
            // @0206ba90
            Scheduler.Cycles += 1 + FetchCycles(33995392, 2, true);
            uint uVar8 = ctx.R4;
            uint uVar9 = 0;
            uint uVar10 = uVar8 + uVar9;
            ctx.N = (int)uVar10 < 0;
            ctx.Z = uVar10 == 0;
            ctx.C = uVar10 < uVar8;
            ctx.V = (int)((uVar8 ^ uVar10) & (uVar9 ^ uVar10)) < 0;
            ctx.R0 = uVar10;
            uint uVar11 = ctx.R13;
            uint addr12 = uVar11;
            ctx.R4 = Read32(addr12);
            uint uVar12 = Read32(addr12 + 4);
            Scheduler.Cycles -= SequentialSaving(addr12, 2, false);
            ctx.R13 = uVar11 + 8;
            uint uVar13 = uVar12;
            Scheduler.Cycles += JumpCycles(uVar13, (uVar13 & 1) != 0);
            if ((uVar13 & ~(uint)1) == uVar4) {
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (uVar13 & 1) << 5);
                return;
            }
            uint uVar14 = ctx.R14;
            if ((uVar13 & ~(uint)1) - 33995402 < 10) throw JumpError("FUN_0206BA88", 33995410, uVar13);
            IndirectJump(ctx, uVar13);
            TailJump(ctx, uVar14, uVar4);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (uVar13 & 1) << 5);
        }

        /// <summary>
        /// If the word at R0+184 is nonzero, calls the function at offset 12 of the table pointed
        /// to by that object's first word, with R0 holding the object, then zeroes R0+184. In every
        /// case it then zeroes the halfwords at R0+188, +194, +196 and +198.
        /// </summary>
        public static void FUN_0206BA94(RecompContext ctx)
        {
            NoteEntry(33995412);

            uint uVar4 = ctx.R14 & 0xfffffffe;
            // Two resume points: the block at 0206baa6, which clears +184 after the call, and the
            // block at 0206baae, which zeroes the halfwords.
            if (HasPendingResume) {
                if (TakePendingResume(33995430)) { goto L0; }
                if (TakePendingResume(33995438)) { goto L1; }
            }
            // @0206ba94
            Scheduler.Cycles += FetchCycles(33995392, 6, true);
            NoteBlock(ctx, 33995412);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33995412);
            uint uVar1 = ctx.R13;
            uint uVar2 = uVar1 - 8;
            Write32(uVar2, ctx.R4);
            Write32(uVar2 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(uVar2, 2, true);
            ctx.R13 = uVar1 - 8;
            // From here on the base pointer lives only in R4; the blocks at L0 and L1 address
            // everything through it.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Word(ctx.R0);
            uint uVar3 = ctx.R0;
            uint uVar4_1 = 0;
            // Comparing with zero: Z is set only when the word at +184 is zero, C is always true
            // and V always false.
            uint uVar5 = uVar3 - uVar4_1;
            ctx.N = (int)uVar5 < 0;
            ctx.Z = uVar5 == 0;
            ctx.C = uVar3 >= uVar4_1;
            ctx.V = (int)((uVar3 ^ uVar4_1) & (uVar3 ^ uVar5)) < 0;
            // A zero word skips both the call and the clearing of +184 and goes straight to the
            // halfword stores.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(33995438, true);
                goto L1;
            }
            // @0206baa0
            {
                Scheduler.Cycles += FetchCycles(33995424, 3, true);
                uint uVar8 = ctx.R0;
                // Two loads: the object's first word gives a table address, and the word at
                // table+12 is the function to call.
                ctx.R1 = Word(uVar8);
                uint uVar9 = ctx.R1;
                ctx.R1 = Word(uVar9 + 12);
                uint uVar10 = ctx.R1;
                ctx.R14 = 0x206baa7;
                Scheduler.Cycles += JumpCycles(uVar10, (uVar10 & 1) != 0);
                ctx.R14 = 0x206baa7;
                // LookupFunc maps the loaded address to a method and runs it on this context; R0
                // still holds the object pointer read from +184.
                LookupFunc(uVar10).Invoke(ctx);
            }
            if (IsUnwinding && !TryResumeAt(33995430)) return;
            L0:
            // @0206baa6
            Scheduler.Cycles += FetchCycles(33995424, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 184;
            // Zero goes into base+184, so a later run sees zero there and takes the early branch
            // unless something writes it again.
            Write32(ctx.R0, ctx.R1);
            L1:
            uint uVar16;
            do {
                // @0206baae
                Scheduler.Cycles += 1 + FetchCycles(33995424, 9, true) + FetchCycles(33995456, 4, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = 0;
                ctx.R0 = ctx.R0 + 188;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 194;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 196;
                uint uVar11 = ctx.R4;
                uint uVar12 = 198;
                // R4 is advanced to base+198 to address the last halfword; the caller's R4 is
                // restored from the stack right after.
                uint uVar13 = uVar11 + uVar12;
                ctx.N = (int)uVar13 < 0;
                ctx.Z = uVar13 == 0;
                ctx.C = uVar13 < uVar11;
                ctx.V = (int)((uVar11 ^ uVar13) & (uVar12 ^ uVar13)) < 0;
                ctx.R4 = uVar13;
                Write16(ctx.R0, (ushort)ctx.R1);
                Write16(ctx.R4, (ushort)ctx.R1);
                uint uVar14 = ctx.R13;
                uint addr15 = uVar14;
                ctx.R4 = Read32(addr15);
                uint uVar15 = Read32(addr15 + 4);
                Scheduler.Cycles -= SequentialSaving(addr15, 2, false);
                ctx.R13 = uVar14 + 8;
                uVar16 = uVar15;
                Scheduler.Cycles += JumpCycles(uVar16, (uVar16 & 1) != 0);
                if ((uVar16 & ~(uint)1) == uVar4) break;
                uint uVar17 = uVar16 & ~(uint)1;
                // A target on one of this method's own labelled blocks continues there instead of
                // leaving; the loop lets a target at 0206baae run the zeroing block again.
                if (uVar17 == 33995430) { goto L0; }
                if (uVar17 == 33995438) { goto L1; }
                uint uVar18 = ctx.R14;
                // Range check as in the methods above: targets from 33995414 to 33995463 throw.
                if ((uVar16 & ~(uint)1) - 33995414 < 50) throw JumpError("FUN_0206BA94", 33995462, uVar16);
                IndirectJump(ctx, uVar16);
                TailJump(ctx, uVar18, uVar4);
                break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (uVar16 & 1) << 5);
        }

        /// <summary>
        /// Stores the address base+184 into base+180, then calls entry +16 of the base's table with
        /// R1 = word at base+184 and R2 = 0. It then reloads the pointer from +180, and if the word
        /// it points to is nonzero, calls entry +28 with R1 and R2 set to the bytes at offsets 8
        /// and 9 from that pointer.
        /// </summary>
        public static void FUN_0206BAC8(RecompContext ctx)
        {
            NoteEntry(33995464);

            uint uVar4 = ctx.R14 & 0xfffffffe;
            // Resume points are the block at 0206bae4, after the first call, and the block at
            // 0206bafc, the epilogue.
            if (HasPendingResume) {
                if (TakePendingResume(33995492)) { goto L0; }
                if (TakePendingResume(33995516)) { goto L1; }
            }
            // @0206bac8
            Scheduler.Cycles += FetchCycles(33995456, 9, true);
            NoteBlock(ctx, 33995464);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33995464);
            uint uVar1 = ctx.R13;
            uint uVar2 = uVar1 - 8;
            Write32(uVar2, ctx.R4);
            Write32(uVar2 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(uVar2, 2, true);
            ctx.R13 = uVar1 - 8;
            ctx.R4 = ctx.R0;
            ctx.R2 = ctx.R4;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R2 + 184;
            ctx.R1 = ctx.R1 + 180;
            Write32(ctx.R1, ctx.R2);
            uint uVar3 = ctx.R2;
            uint uVar4_1 = 0;
            uint uVar5 = uVar3 - uVar4_1;
            ctx.N = (int)uVar5 < 0;
            ctx.Z = uVar5 == 0;
            ctx.C = uVar3 >= uVar4_1;
            ctx.V = (int)((uVar3 ^ uVar4_1) & (uVar3 ^ uVar5)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(33995516, true);
                goto L1;
            }
            // @0206bada
            {
                Scheduler.Cycles += FetchCycles(33995456, 3, true) + FetchCycles(33995488, 2, true);
                uint uVar8 = ctx.R0;
                // R0 still holds the base here, since only R1 and R2 have been changed since
                // entry.
                ctx.R3 = Word(uVar8);
                uint uVar9 = ctx.R2;
                ctx.R1 = Word(uVar9);
                uint uVar10 = ctx.R3;
                ctx.R3 = Word(uVar10 + 16);
                // MOVS of zero sets N false and Z true, and leaves C and V as the earlier compare
                // left them.
                uint uVar11 = 0;
                ctx.N = (int)uVar11 < 0;
                ctx.Z = uVar11 == 0;
                ctx.R2 = uVar11;
                uint uVar12 = ctx.R3;
                ctx.R14 = 0x206bae5;
                Scheduler.Cycles += JumpCycles(uVar12, (uVar12 & 1) != 0);
                ctx.R14 = 0x206bae5;
                LookupFunc(uVar12).Invoke(ctx);
            }
            if (IsUnwinding && !TryResumeAt(33995492)) return;
            L0:
            // @0206bae4
            Scheduler.Cycles += FetchCycles(33995488, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180;
            // The pointer is reloaded from base+180, so whatever the callee left in R2 is ignored;
            // if the callee rewrote base+180, the new pointer is used.
            ctx.R2 = Word(ctx.R0);
            uint uVar13 = ctx.R2;
            ctx.R0 = Word(uVar13);
            uint uVar14 = ctx.R0;
            uint uVar15 = 0;
            uint uVar16 = uVar14 - uVar15;
            ctx.N = (int)uVar16 < 0;
            ctx.Z = uVar16 == 0;
            ctx.C = uVar14 >= uVar15;
            ctx.V = (int)((uVar14 ^ uVar15) & (uVar14 ^ uVar16)) < 0;
            // A zero word at the pointer skips the second call and goes to the epilogue.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(33995516, true);
            } else {
                Scheduler.Cycles += FetchCycles(33995488, 6, true);
                uint uVar17 = ctx.R4;
                uint uVar18 = 0;
                uint uVar19 = uVar17 + uVar18;
                ctx.N = (int)uVar19 < 0;
                ctx.Z = uVar19 == 0;
                ctx.C = uVar19 < uVar17;
                ctx.V = (int)((uVar17 ^ uVar19) & (uVar18 ^ uVar19)) < 0;
                ctx.R0 = uVar19;
                uint uVar20 = ctx.R0;
                ctx.R3 = Word(uVar20);
                uint uVar21 = ctx.R2;
                // Both byte loads are zero-extended and use R2 as their base, so R2 is overwritten
                // only by the second load.
                ctx.R1 = Read8(uVar21 + 8);
                uint uVar22 = ctx.R2;
                ctx.R2 = Read8(uVar22 + 9);
                uint uVar23 = ctx.R3;
                ctx.R3 = Word(uVar23 + 28);
                uint uVar24 = ctx.R3;
                ctx.R14 = 0x206bafd;
                Scheduler.Cycles += JumpCycles(uVar24, (uVar24 & 1) != 0);
                ctx.R14 = 0x206bafd;
                LookupFunc(uVar24).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(33995516)) return;
            }
            L1:
            uint uVar27;
            do {
                // @0206bafc
                Scheduler.Cycles += 1 + FetchCycles(33995488, 1, true);
                uint uVar25 = ctx.R13;
                uint addr26 = uVar25;
                ctx.R4 = Read32(addr26);
                uint uVar26 = Read32(addr26 + 4);
                Scheduler.Cycles -= SequentialSaving(addr26, 2, false);
                ctx.R13 = uVar25 + 8;
                uVar27 = uVar26;
                Scheduler.Cycles += JumpCycles(uVar27, (uVar27 & 1) != 0);
                if ((uVar27 & ~(uint)1) == uVar4) break;
                uint uVar28 = uVar27 & ~(uint)1;
                if (uVar28 == 33995492) { goto L0; }
                if (uVar28 == 33995516) { goto L1; }
                uint uVar29 = ctx.R14;
                // Targets from 33995466 to 33995517 throw; lower targets wrap and pass.
                if ((uVar27 & ~(uint)1) - 33995466 < 52) throw JumpError("FUN_0206BAC8", 33995516, uVar27);
                IndirectJump(ctx, uVar27);
                TailJump(ctx, uVar29, uVar4);
                break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (uVar27 & 1) << 5);
        }

        /// <summary>
        /// Copies three consecutive words from R1, R1+4 and R1+8 into R0+84, +88 and +92 without
        /// touching the stack, leaving R2 holding the second word and R1 the third.
        /// </summary>
        public static void FUN_0206BB00(RecompContext ctx)
        {
            NoteEntry(33995520);

            uint uVar4 = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += FetchCycles(33995520, 7, true);
            NoteBlock(ctx, 33995520);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33995520);
            ctx.R2 = Word(ctx.R1);
            Write32(ctx.R0 + 84, ctx.R2);
            ctx.R2 = Word(ctx.R1 + 4);
            // R1 is replaced only by its last use as a source base, so the earlier loads through
            // R1 still see the original pointer.
            ctx.R1 = Word(ctx.R1 + 8);
            Write32(ctx.R0 + 88, ctx.R2);
            Write32(ctx.R0 + 92, ctx.R1);
            uint uVar1 = ctx.R14;
            Scheduler.Cycles += JumpCycles(uVar1, (uVar1 & 1) != 0);
            // Returns straight through R14; the T bit comes from bit 0 of R14.
            if ((uVar1 & ~(uint)1) == uVar4) {
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1) << 5);
                return;
            }
            uint uVar2 = ctx.R14;
            // Targets from 33995522 to 33995533 throw.
            if ((uVar1 & ~(uint)1) - 33995522 < 12) throw JumpError("FUN_0206BB00", 33995532, uVar1);
            IndirectJump(ctx, uVar1);
            TailJump(ctx, uVar2, uVar4);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1) << 5);
        }

        /// <summary>
        /// Sets R1 and R2 to 3, puts a function address from a literal word into R3 and jumps to it
        /// with LR unchanged, so the target returns straight to this method's caller.
        /// </summary>
        public static void FUN_0206BB10(RecompContext ctx)
        {
            NoteEntry(33995536);

            uint uVar4 = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += FetchCycles(33995520, 4, true);
            NoteBlock(ctx, 33995536);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33995536);
            // Only the literal load's cost is charged; the loaded value is built in as the
            // constant assigned to R3.
            Scheduler.Cycles += ReadWordCycles(33995544);
            ctx.R3 = 33714281;
            ctx.R1 = 3;
            uint uVar1 = 3;
            // MOVS of 3 clears N and Z and leaves C and V unchanged.
            ctx.N = (int)uVar1 < 0;
            ctx.Z = uVar1 == 0;
            ctx.R2 = uVar1;
            uint uVar2 = ctx.R3;
            Scheduler.Cycles += JumpCycles(uVar2, (uVar2 & 1) != 0);
            // Only if R3 equals the caller's return address is this handled as a plain return.
            if ((uVar2 & ~(uint)1) == uVar4) {
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1) << 5);
                return;
            }
            uint uVar3 = ctx.R14;
            // Targets from 33995538 to 33995547 throw; everything else goes through IndirectJump.
            if ((uVar2 & ~(uint)1) - 33995538 < 10) throw JumpError("FUN_0206BB10", 33995542, uVar2);
            IndirectJump(ctx, uVar2);
            TailJump(ctx, uVar3, uVar4);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1) << 5);
        }

        /// <summary>
        /// Writes 4096 to R0+164 when R1 is zero and 0xFFFFF000 (-4096 as signed) otherwise,
        /// leaving R0 at R0+164. Example: R0 = 0x02100000 and R1 = 7 store 0xFFFFF000 at
        /// 0x021000A4, and R0 comes back as 0x021000A4.
        /// </summary>
        public static void FUN_0206BB1C(RecompContext ctx)
        {
            NoteEntry(33995548);

            uint uVar4 = ctx.R14 & 0xfffffffe;
            // Resume points are the block at 0206bb24, which builds 4096, and the block at
            // 0206bb28, which does the store.
            if (HasPendingResume) {
                if (TakePendingResume(33995556)) { goto L0; }
                if (TakePendingResume(33995560)) { goto L1; }
            }
            // @0206bb1c
            Scheduler.Cycles += FetchCycles(33995520, 2, true);
            NoteBlock(ctx, 33995548);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33995548);
            uint uVar1 = ctx.R1;
            // Only Z is updated by this test; N, C and V keep their earlier values.
            ctx.Z = uVar1 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(33995556, true);
            } else {
                Scheduler.Cycles += FetchCycles(33995552, 2, true);
                Scheduler.Cycles += ReadWordCycles(33995568);
                // The literal load's cost is charged above; the loaded value 0xFFFFF000 is built
                // in as a constant.
                ctx.R1 = 4294963200;
                Scheduler.Cycles += JumpCycles(33995560, true);
                goto L1;
            }
            L0:
            // @0206bb24
            Scheduler.Cycles += FetchCycles(33995552, 2, true);
            ctx.R1 = 1;
            // 1 shifted left by 12 gives 4096.
            ctx.R1 = ctx.R1 << 12;
            L1:
            do {
                // @0206bb28
                Scheduler.Cycles += FetchCycles(33995552, 3, true);
                uint uVar2 = ctx.R0;
                uint uVar3 = 164;
                // ADDS sets all four flags from base+164; R0 stays at the store address rather
                // than the original base.
                uint uVar4_1 = uVar2 + uVar3;
                ctx.N = (int)uVar4_1 < 0;
                ctx.Z = uVar4_1 == 0;
                ctx.C = uVar4_1 < uVar2;
                ctx.V = (int)((uVar2 ^ uVar4_1) & (uVar3 ^ uVar4_1)) < 0;
                ctx.R0 = uVar4_1;
                Write32(ctx.R0, ctx.R1);
                uint uVar5 = ctx.R14;
                Scheduler.Cycles += JumpCycles(uVar5, (uVar5 & 1) != 0);
                if ((uVar5 & ~(uint)1) == uVar4) break;
                uint uVar6 = uVar5 & ~(uint)1;
                if (uVar6 == 33995556) { goto L0; }
                if (uVar6 == 33995560) { goto L1; }
                uint uVar7 = ctx.R14;
                // Targets from 33995550 to 33995571 throw; lower targets wrap to large values and
                // pass.
                if ((uVar5 & ~(uint)1) - 33995550 < 22) throw JumpError("FUN_0206BB1C", 33995564, uVar5);
                IndirectJump(ctx, uVar5);
                TailJump(ctx, uVar7, uVar4);
                break;
            } while (true);
            // The T bit is taken from bit 0 of R14, which this method never changes.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1) << 5);
        }
    }
}
