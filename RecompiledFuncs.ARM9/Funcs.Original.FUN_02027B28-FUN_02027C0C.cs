/*
 * Runs Thumb routines against a shared register context ctx, with guest memory accessed through
 * Memory and Loads and time charged to Scheduler.Cycles. Each method starts by noting its entry
 * and keeping the caller's return address from R14. When a resume is pending, each method jumps to
 * the label just after the matching call, so an interrupted call chain can continue where it
 * stopped. The non-leaf methods push registers onto the guest stack, make a chain of helper calls
 * on stack buffers or on fields of the object passed in R0, then pop and return. If the popped
 * address differs from the entry one, they leave through IndirectJump and TailJump, or throw when
 * that address lies inside their own range.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0 and a pointer to three words in R1. Below 24 bytes of
        /// saved registers it reserves a 120-byte frame. That frame holds buffers at sp+36 (kept in
        /// R7), at sp and at sp+72.
        /// </summary>
        public static void FUN_02027B28(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02027B28);
            // This is the caller's return address with the Thumb bit cleared. It is compared at
            // the end with the popped address to choose between a plain return and an indirect
            // jump.
            uint returnTarget_ = ctx.R14 & ~1u;
            // During a resume, each TakePendingResume tests one call-site address and jumps to the
            // label after that call. This skips the prologue, so the registers and stack already
            // saved in guest memory are reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02027B48)) goto L0;
                if (Recomp.TakePendingResume(0x02027B5C)) goto L1;
                if (Recomp.TakePendingResume(0x02027B66)) goto L2;
                if (Recomp.TakePendingResume(0x02027B7A)) goto L3;
                if (Recomp.TakePendingResume(0x02027B84)) goto L4;
                if (Recomp.TakePendingResume(0x02027B8E)) goto L5;
                if (Recomp.TakePendingResume(0x02027BA0)) goto L6;
            }
            // Charges fetch cycles for the entry code, then services any due events before guest
            // state is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027B20, 12, thumb: true) + CPUTiming.FetchCycles(0x02027B40, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x02027B28);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02027B28); }
            uint sp_ = ctx.R13;
            uint sa_ = sp_ - 24;
            // Pushes R3–R7 and R14 as one descending block. SequentialSaving refunds cycles for
            // six sequential stores.
            Memory.Write32(sa_, ctx.R3);
            Memory.Write32(sa_ + 4, ctx.R4);
            Memory.Write32(sa_ + 8, ctx.R5);
            Memory.Write32(sa_ + 12, ctx.R6);
            Memory.Write32(sa_ + 16, ctx.R7);
            Memory.Write32(sa_ + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sa_, 6, true);
            ctx.R13 = sp_ - 24;
            // Allocates the 120 (0x78) bytes of locals below the saved registers.
            ctx.R13 -= 0x00000078u;
            // R4 = 67 << 2 = 268 is the base offset of the fields read from the object, and R2 =
            // 268 + 12 = 280.
            ctx.R4 = 67;
            ctx.R4 = ctx.R4 << 2;
            ctx.R2 = ctx.R4;
            ctx.R5 = ctx.R0;
            ctx.R2 += 12;
            ctx.R6 = ctx.R1;
            // Loads the words at object+268 and object+280, negates both and passes them to
            // FUN_01FF8118 with R0 = sp+36. Negating R2 also sets NZCV as a flag-setting negate
            // would; for example, R2 = 5 gives 0xFFFFFFFB with N set and C clear.
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R2);
            ctx.R7 = ctx.R13 + 36;
            ctx.R0 = ctx.R7;
            ctx.R1 = 0u - ctx.R1;
            var v87_ = ctx.R2;
            var v90_ = 0u;
            var v91_ = v90_ - v87_;
            ctx.N = (int) v91_ < 0;
            ctx.Z = v91_ == 0;
            ctx.C = v90_ >= v87_;
            ctx.V = (int) ((v90_ ^ v87_) & (v90_ ^ v91_)) < 0;
            ctx.R2 = v91_;
            // Sets R14 to the odd Thumb return address and records the call site so an unwind can
            // resume here. An unwind that cannot resume at this site returns at once.
            Scheduler.Cycles += 2; ctx.R14 = 0x02027B49u; Recomp.PushActiveCall(0x02027B48); Funcs.FUN_01FF8118(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027B48)) { return; }
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027B40, 10, thumb: true);
            // The second pair is object+272 and object+284, both negated. They go to FUN_01FF8134
            // with R0 = sp, so this result fills the sp buffer.
            ctx.R2 = ctx.R4;
            ctx.R1 = ctx.R4 + 4;
            ctx.R2 += 16;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R2);
            ctx.R0 = ctx.R13;
            ctx.R1 = 0u - ctx.R1;
            var v97_ = ctx.R2;
            var v100_ = 0u;
            var v101_ = v100_ - v97_;
            ctx.N = (int) v101_ < 0;
            ctx.Z = v101_ == 0;
            ctx.C = v100_ >= v97_;
            ctx.V = (int) ((v100_ ^ v97_) & (v100_ ^ v101_)) < 0;
            ctx.R2 = v101_;
            Scheduler.Cycles += 2; ctx.R14 = 0x02027B5Du; Recomp.PushActiveCall(0x02027B5C); Funcs.FUN_01FF8134(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027B5C)) { return; }
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027B40, 2, thumb: true) + CPUTiming.FetchCycles(0x02027B60, 3, thumb: true);
            // Calls FUN_01FF844C with R0 = sp+36 and R1 = R2 = sp. The add of zero stands in for a
            // flag-setting move.
            ctx.R1 = ctx.R13;
            ctx.R0 = ctx.R7;
            var v107_ = ctx.R1;
            var v110_ = 0u;
            var v111_ = v107_ + v110_;
            ctx.N = (int) v111_ < 0;
            ctx.Z = v111_ == 0;
            ctx.C = v111_ < v107_;
            ctx.V = (int) ((v107_ ^ v111_) & (v110_ ^ v111_)) < 0;
            ctx.R2 = v111_;
            Scheduler.Cycles += 2; ctx.R14 = 0x02027B67u; Recomp.PushActiveCall(0x02027B66); Funcs.FUN_01FF844C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027B66)) { return; }
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027B60, 10, thumb: true);
            // The third pair is object+276 and, after R4 += 20, object+288, so R4 no longer holds
            // 268 past this point. The negated pair goes with sp+36 to FUN_01FF8150.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 8;
            ctx.R4 += 20;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R0 = ctx.R7;
            ctx.R1 = 0u - ctx.R1;
            var v115_ = ctx.R2;
            var v117_ = 0u;
            var v118_ = v117_ - v115_;
            ctx.N = (int) v118_ < 0;
            ctx.Z = v118_ == 0;
            ctx.C = v117_ >= v115_;
            ctx.V = (int) ((v117_ ^ v115_) & (v117_ ^ v118_)) < 0;
            ctx.R2 = v118_;
            Scheduler.Cycles += 2; ctx.R14 = 0x02027B7Bu; Recomp.PushActiveCall(0x02027B7A); Funcs.FUN_01FF8150(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027B7A)) { return; }
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027B60, 3, thumb: true) + CPUTiming.FetchCycles(0x02027B80, 2, thumb: true);
            // Repeats the FUN_01FF844C call on sp+36 and sp, this time after the third helper.
            ctx.R1 = ctx.R13;
            ctx.R0 = ctx.R7;
            var v120_ = ctx.R1;
            var v122_ = 0u;
            var v123_ = v120_ + v122_;
            ctx.N = (int) v123_ < 0;
            ctx.Z = v123_ == 0;
            ctx.C = v123_ < v120_;
            ctx.V = (int) ((v120_ ^ v123_) & (v122_ ^ v123_)) < 0;
            ctx.R2 = v123_;
            Scheduler.Cycles += 2; ctx.R14 = 0x02027B85u; Recomp.PushActiveCall(0x02027B84); Funcs.FUN_01FF844C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027B84)) { return; }
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027B80, 5, thumb: true);
            // R4 now holds sp+72. FUN_01FF8024 gets this buffer in R1 and the sp buffer in R0, and
            // the same address is later handed to FUN_020018C0.
            ctx.R4 = ctx.R13 + 72;
            ctx.R0 = ctx.R13;
            var v125_ = ctx.R4;
            var v127_ = 0u;
            var v128_ = v125_ + v127_;
            ctx.N = (int) v128_ < 0;
            ctx.Z = v128_ == 0;
            ctx.C = v128_ < v125_;
            ctx.V = (int) ((v125_ ^ v128_) & (v127_ ^ v128_)) < 0;
            ctx.R1 = v128_;
            Scheduler.Cycles += 2; ctx.R14 = 0x02027B8Fu; Recomp.PushActiveCall(0x02027B8E); Funcs.FUN_01FF8024(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027B8E)) { return; }
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027B80, 9, thumb: true);
            // Copies the three words at R6 (the incoming R1) to sp+108, sp+112 and sp+116, which
            // starts 36 bytes past the sp+72 buffer.
            ctx.R0 = Loads.Word(ctx.R6);
            Memory.Write32(ctx.R13 + 108, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            Memory.Write32(ctx.R13 + 112, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6 + 8);
            Memory.Write32(ctx.R13 + 116, ctx.R0);
            var v131_ = ctx.R4;
            var v135_ = 0u;
            var v136_ = v131_ + v135_;
            ctx.N = (int) v136_ < 0;
            ctx.Z = v136_ == 0;
            ctx.C = v136_ < v131_;
            ctx.V = (int) ((v131_ ^ v136_) & (v135_ ^ v136_)) < 0;
            ctx.R0 = v136_;
            // This call is charged through JumpCycles rather than the flat 2 cycles used for the
            // nearby calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020018C0u, thumb: true);
            ctx.R14 = 0x02027BA1u;
            Recomp.PushActiveCall(0x02027BA0);
            Funcs.FUN_020018C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027BA0)) { return; }
L6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02027BA0, 2, thumb: true);
            ctx.R13 += 0x00000078u;
            var v144_ = ctx.R13;
            var v145_ = v144_;
            ctx.R3 = Memory.Read32(v145_);
            ctx.R4 = Memory.Read32(v145_ + 4);
            ctx.R5 = Memory.Read32(v145_ + 8);
            ctx.R6 = Memory.Read32(v145_ + 12);
            ctx.R7 = Memory.Read32(v145_ + 16);
            var v146_ = Memory.Read32(v145_ + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v145_, 6, false);
            ctx.R13 = v144_ + 24;
            // Charges the jump to the popped address, with bit 0 choosing Thumb or ARM timing.
            Scheduler.Cycles += CPUTiming.JumpCycles(v146_, (v146_ & 1u) != 0);
            // A popped address unlike the entry R14 means the return was redirected. An address
            // inside this routine (0x02027B2A up to 0x02027BA4) throws, and any other address goes
            // through IndirectJump and then TailJump toward the entry return target.
            if ((v146_ & ~1u) != returnTarget_)
            {
                if ((v146_ & ~1u) >= 0x02027B2Au && (v146_ & ~1u) < 0x02027BA4u) { throw Recomp.JumpError("FUN_02027B28", 0x02027BA2, v146_); }
                var tailRet_ = ctx.R14;
                Recomp.IndirectJump(ctx, v146_);
                Recomp.TailJump(ctx, tailRet_, returnTarget_);
            }
            // Copies bit 0 of the return address into the CPSR T bit (bit 5), as a BX-style return
            // does; for example, 0x02027B49 would select Thumb.
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((v146_ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an object pointer in R0 and writes fields at +0 and +4. It calls helpers on the
        /// object at +8, +56 and +104, makes one call with four stacked arguments, and returns the
        /// object pointer in R0.
        /// </summary>
        public static void FUN_02027BA4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02027BA4);
            uint returnTarget_ = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02027BC4)) goto L0;
                if (Recomp.TakePendingResume(0x02027BCC)) goto L1;
                if (Recomp.TakePendingResume(0x02027BD4)) goto L2;
                if (Recomp.TakePendingResume(0x02027BF4)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027BA0, 14, thumb: true) + CPUTiming.FetchCycles(0x02027BC0, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x02027BA4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02027BA4); }
            uint sp_ = ctx.R13;
            uint sa_ = sp_ - 16;
            Memory.Write32(sa_, ctx.R3);
            Memory.Write32(sa_ + 4, ctx.R4);
            Memory.Write32(sa_ + 8, ctx.R5);
            Memory.Write32(sa_ + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sa_, 4, true);
            ctx.R13 = sp_ - 16;
            ctx.R13 -= 16;
            ctx.R4 = ctx.R0;
            // Reads the word at object+4, clears bit 0 and then sets it with R5 = 1, so only bit 0
            // changes; for example, 6 becomes 7. R5 stays 1 and is used below as the shift source.
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = 1;
            ctx.R1 &= ~ctx.R0;
            ctx.R5 = 1;
            ctx.R0 = ctx.R1;
            ctx.R0 |= ctx.R5;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            // Charges a literal-pool read, then stores the constant as the object's first word.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027BFC);
            ctx.R0 = 34581568;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            var v58_ = ctx.R0;
            var v60_ = 8u;
            var v61_ = v58_ + v60_;
            ctx.N = (int) v61_ < 0;
            ctx.Z = v61_ == 0;
            ctx.C = v61_ < v58_;
            ctx.V = (int) ((v58_ ^ v61_) & (v60_ ^ v61_)) < 0;
            ctx.R0 = v61_;
            // FUN_01FF865C is called first on object+8 and then on object+56.
            Scheduler.Cycles += 2; ctx.R14 = 0x02027BC5u; Recomp.PushActiveCall(0x02027BC4); Funcs.FUN_01FF865C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027BC4)) { return; }
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027BC0, 4, thumb: true);
            ctx.R0 = ctx.R4;
            var v65_ = ctx.R0;
            var v67_ = 56u;
            var v68_ = v65_ + v67_;
            ctx.N = (int) v68_ < 0;
            ctx.Z = v68_ == 0;
            ctx.C = v68_ < v65_;
            ctx.V = (int) ((v65_ ^ v68_) & (v67_ ^ v68_)) < 0;
            ctx.R0 = v68_;
            Scheduler.Cycles += 2; ctx.R14 = 0x02027BCDu; Recomp.PushActiveCall(0x02027BCC); Funcs.FUN_01FF865C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027BCC)) { return; }
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027BC0, 4, thumb: true);
            ctx.R0 = ctx.R4;
            var v71_ = ctx.R0;
            var v73_ = 104u;
            var v74_ = v71_ + v73_;
            ctx.N = (int) v74_ < 0;
            ctx.Z = v74_ == 0;
            ctx.C = v74_ < v71_;
            ctx.V = (int) ((v71_ ^ v74_) & (v73_ ^ v74_)) < 0;
            ctx.R0 = v74_;
            // FUN_02000DBC is entered in ARM state with object+104.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02000DBCu, thumb: false);
            ctx.R14 = 0x02027BD5u;
            Recomp.PushActiveCall(0x02027BD4);
            Funcs.FUN_02000DBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027BD4)) { return; }
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027BC0, 6, thumb: true) + CPUTiming.FetchCycles(0x02027BE0, 10, thumb: true);
            // Builds four stacked words at sp: 0, 1 << 20 = 1048576, 1 << 12 = 4096 and
            // object+104. In registers, R0 = 6 << 16 = 393216, R1 and R2 come from literals, and
            // R3 = 1 << 19 = 524288. The shift sets C from bit 13 of R5, which is clear because R5
            // is 1.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5 << 20;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R5 << 12;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R4;
            var v77_ = ctx.R0;
            var v78_ = 104u;
            var v79_ = v77_ + v78_;
            ctx.V = (int) ((v77_ ^ v79_) & (v78_ ^ v79_)) < 0;
            ctx.R0 = v79_;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027C00);
            ctx.R1 = 4294574080;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027C04);
            ctx.R2 = 4294443008;
            ctx.R0 = ctx.R0 << 16;
            var v82_ = ctx.R5 << 19;
            ctx.N = (int) v82_ < 0;
            ctx.Z = v82_ == 0;
            ctx.C = (ctx.R5 & 0x00002000u) != 0;
            ctx.R3 = v82_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020012F0u, thumb: false);
            ctx.R14 = 0x02027BF5u;
            Recomp.PushActiveCall(0x02027BF4);
            Funcs.FUN_020012F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027BF4)) { return; }
L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02027BE0, 3, thumb: true);
            // Returns the object pointer in R0, with the add of zero setting flags like a
            // flag-setting move. Then it drops the 16-byte argument area and pops R3–R5 and the
            // return address.
            var v89_ = ctx.R4;
            var v92_ = 0u;
            var v93_ = v89_ + v92_;
            ctx.N = (int) v93_ < 0;
            ctx.Z = v93_ == 0;
            ctx.C = v93_ < v89_;
            ctx.V = (int) ((v89_ ^ v93_) & (v92_ ^ v93_)) < 0;
            ctx.R0 = v93_;
            ctx.R13 += 16;
            var v96_ = ctx.R13;
            var v97_ = v96_;
            ctx.R3 = Memory.Read32(v97_);
            ctx.R4 = Memory.Read32(v97_ + 4);
            ctx.R5 = Memory.Read32(v97_ + 8);
            var v98_ = Memory.Read32(v97_ + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v97_, 4, false);
            ctx.R13 = v96_ + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(v98_, (v98_ & 1u) != 0);
            // Uses the same return check as FUN_02027B28, with this routine's range 0x02027BA6 up
            // to 0x02027C08.
            if ((v98_ & ~1u) != returnTarget_)
            {
                if ((v98_ & ~1u) >= 0x02027BA6u && (v98_ & ~1u) < 0x02027C08u) { throw Recomp.JumpError("FUN_02027BA4", 0x02027BF8, v98_); }
                var tailRet_ = ctx.R14;
                Recomp.IndirectJump(ctx, v98_);
                Recomp.TailJump(ctx, tailRet_, returnTarget_);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((v98_ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// A leaf that returns straight through R14. The compared values are both taken from R14,
        /// so they differ only if R14 changes during HandleEvents.
        /// </summary>
        public static void FUN_02027C08(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02027C08);
            uint returnTarget_ = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027C00, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x02027C08);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02027C08); }
            var v4_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v4_, (v4_ & 1u) != 0);
            if ((v4_ & ~1u) != returnTarget_)
            {
                var tailRet_ = ctx.R14;
                Recomp.IndirectJump(ctx, v4_);
                Recomp.TailJump(ctx, tailRet_, returnTarget_);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an object pointer in R0 and keeps it in R4 throughout. It stores a word at
        /// object+232, calls helpers, clears bits in a word at a fixed address, writes zero to
        /// another fixed address, and stores a difference at object+236.
        /// </summary>
        public static void FUN_02027C0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02027C0C);
            uint returnTarget_ = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02027C20)) goto L0;
                if (Recomp.TakePendingResume(0x02027C26)) goto L1;
                if (Recomp.TakePendingResume(0x02027C34)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027C00, 10, thumb: true);
            Recomp.NoteBlock(ctx, 0x02027C0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02027C0C); }
            uint sp_ = ctx.R13;
            uint sa_ = sp_ - 8;
            Memory.Write32(sa_, ctx.R4);
            Memory.Write32(sa_ + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sa_, 2, true);
            ctx.R13 = sp_ - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027C50);
            // Stores a literal at object+232. That word is reloaded near the end and used as a
            // base address.
            ctx.R1 = 34770404;
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R0 + 232;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027C54);
            // FUN_01FF98BC receives object+104 in R0 and a literal in R1.
            ctx.R1 = 34699116;
            var v18_ = ctx.R0;
            var v20_ = 104u;
            var v21_ = v18_ + v20_;
            ctx.N = (int) v21_ < 0;
            ctx.Z = v21_ == 0;
            ctx.C = v21_ < v18_;
            ctx.V = (int) ((v18_ ^ v21_) & (v20_ ^ v21_)) < 0;
            ctx.R0 = v21_;
            Scheduler.Cycles += 2; ctx.R14 = 0x02027C21u; Recomp.PushActiveCall(0x02027C20); Funcs.FUN_01FF98BC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027C20)) { return; }
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027C20, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027C58);
            // FUN_01FF865C is called here on a fixed literal address, not on a field of the
            // object.
            ctx.R0 = 34699184;
            Scheduler.Cycles += 2; ctx.R14 = 0x02027C27u; Recomp.PushActiveCall(0x02027C26); Funcs.FUN_01FF865C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027C26)) { return; }
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02027C20, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027C5C);
            // Clears mask 120 (bits 3–6) in the word at a fixed address+124; for example, 0xFF
            // becomes 0x87. N and Z are set as a flag-setting bit clear would.
            ctx.R1 = 34699236;
            ctx.R0 = 120;
            ctx.R2 = Loads.Word(ctx.R1 + 124);
            var v35_ = ctx.R2 & ~ctx.R0;
            ctx.N = (int) v35_ < 0;
            ctx.Z = v35_ == 0;
            ctx.R2 = v35_;
            Memory.Write32(ctx.R1 + 124, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C810u, thumb: true);
            ctx.R14 = 0x02027C35u;
            Recomp.PushActiveCall(0x02027C34);
            Funcs.FUN_0201C810(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027C34)) { return; }
L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02027C20, 6, thumb: true) + CPUTiming.FetchCycles(0x02027C40, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027C60);
            // Writes zero to a fixed word address taken from the literal pool.
            ctx.R0 = 67109972;
            ctx.R1 = 0;
            Memory.Write32(ctx.R0, ctx.R1);
            // Reloads object+232 and reads the word 268 bytes past it. It subtracts 1229 and
            // stores the result at object+236. For example, 1300 gives 71, while 1000 wraps to
            // 4294967067 with C clear.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 232;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 67;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027C64);
            ctx.R0 = 1229;
            ctx.R4 = ctx.R4 + 236;
            var v49_ = ctx.R1;
            var v51_ = ctx.R0;
            var v52_ = v49_ - v51_;
            ctx.N = (int) v52_ < 0;
            ctx.Z = v52_ == 0;
            ctx.C = v49_ >= v51_;
            ctx.V = (int) ((v49_ ^ v51_) & (v49_ ^ v52_)) < 0;
            ctx.R0 = v52_;
            Memory.Write32(ctx.R4, ctx.R0);
            // Pops R4 and the return address. No locals were allocated, so the saved pair sits
            // directly at sp.
            var v53_ = ctx.R13;
            var v54_ = v53_;
            ctx.R4 = Memory.Read32(v54_);
            var v55_ = Memory.Read32(v54_ + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v54_, 2, false);
            ctx.R13 = v53_ + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(v55_, (v55_ & 1u) != 0);
            // Return handling matches the other routines, with this routine's range 0x02027C0E up
            // to 0x02027C68.
            if ((v55_ & ~1u) != returnTarget_)
            {
                if ((v55_ & ~1u) >= 0x02027C0Eu && (v55_ & ~1u) < 0x02027C68u) { throw Recomp.JumpError("FUN_02027C0C", 0x02027C4E, v55_); }
                var tailRet_ = ctx.R14;
                Recomp.IndirectJump(ctx, v55_);
                Recomp.TailJump(ctx, tailRet_, returnTarget_);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((v55_ & 1u) << 5), 0xFF);
        }
    }
}
