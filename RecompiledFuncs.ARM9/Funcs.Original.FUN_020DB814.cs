/*
 * Handles one call with an optional pointer argument in R0, acting on a state block whose base R5
 * is read from the word at 0x227E958. A null argument sets fields in the block and makes two calls
 * before FUN_020DB294 with code 7. A non-null argument must first pass FUN_020DB2B8. Its halfword
 * at offset 0 then picks a path: 7 leads to code 8, 8 leads to code 14, and 14 with halfword 10 at
 * offset 4 calls FUN_020DB360. Every path leaves through the same pop-and-return sequence, which
 * can also jump back into this method's own labels.
 */
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works on the emulated ARM registers and flags in ctx and keeps Scheduler.Cycles in step
        /// with the Thumb instructions it replays. ctx.R0 carries both the argument in and the
        /// result out.
        /// </summary>
        public static void FUN_020DB814(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x20db814);
            // The caller's return address with bit 0 cleared. For example, an R14 of 0x2001235
            // gives 0x2001234. Each epilogue compares the popped return address with this value to
            // choose between a plain return and a jump.
            uint __entry_return = ctx.R14 & ~1u;
            // While the runtime is resuming after an unwind, the pending address picks the label
            // just after the interrupted call or branch. This skips the prologue, so the register
            // frame is not pushed a second time.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db828)) goto r_20db828;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db82c)) goto r_20db82c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db848)) goto r_20db848;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db85a)) goto r_20db85a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db864)) goto r_20db864;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db868)) goto r_20db868;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db874)) goto r_20db874;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db87e)) goto r_20db87e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db882)) goto r_20db882;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db89c)) goto r_20db89c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db8bc)) goto r_20db8bc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db8c6)) goto r_20db8c6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db8ca)) goto r_20db8ca;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20db8de)) goto r_20db8de;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db800, 6, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20db814);
            // Pending events run once the cycle count reaches NextEvent, before this block writes
            // any memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20db814);
            uint v0 = ctx.R13;
            // Saves R3, R4, R5 and R14 at rising addresses from SP-16. Each epilogue reads the
            // same four offsets back after first adding 8 to SP.
            uint v1 = v0 - 16;
            Memory.Write32(v1, ctx.R3);
            Memory.Write32(v1 + 0x4, ctx.R4);
            Memory.Write32(v1 + 0x8, ctx.R5);
            Memory.Write32(v1 + 0xC, ctx.R14);
            // Subtracts the saving for four sequential word writes, so a block transfer costs less
            // than four separate stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v1, 4, true);
            ctx.R13 = v0 - 16;
            // Reserves an 8-byte local area below the saved registers. The path at r_20db89c uses
            // it to pass two stack arguments at [SP] and [SP+4], so every epilogue must release it
            // before popping.
            ctx.R13 = ctx.R13 - 8;
            uint v2 = ctx.R0;
            // The zero test on the argument is taken here, before R0 is overwritten below. The
            // branch after the load still depends on it.
            ctx.Z = v2 == 0;
            ctx.R4 = v2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db8e4);
            ctx.R0 = 0x227E954;
            // R5 becomes the block base for the rest of the method. Offsets 0x50E2 to 0x50FC,
            // 0x1120 and 0xF00 are all added to it. The code relies on each called function
            // keeping R4 and R5 intact, as the ARM calling convention requires of callees.
            ctx.R5 = Loads.Word(ctx.R0 + 4);
            // A null argument skips the FUN_020DB2B8 check. It goes to r_20db82c, where R4 is
            // still zero, so it takes the setup path.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db82c, thumb: true);
                goto r_20db82c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db820, 4, thumb: true);
            // FUN_020DB2B8 receives the base in R0 and the argument in R1; adding zero only copies
            // R4 into R1.
            ctx.R0 = ctx.R5;
            uint v3 = ctx.R4;
            uint v4 = 0;
            uint v5 = v3 + v4;
            ctx.N = (int)v5 < 0;
            ctx.Z = v5 == 0;
            ctx.C = v5 < v3;
            ctx.V = (((v3 ^ v5) & (v4 ^ v5)) >> 31) != 0;
            ctx.R1 = v5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20db2b8, thumb: true);
            ctx.R14 = 0x20db829;
            // Push and pop bracket the call with its return label. An unwind raised inside the
            // callee can then name where this method should resume.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db828);
            Funcs.FUN_020DB2B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the runtime is unwinding and cannot resume here, the method returns at once
            // without popping its frame. Otherwise execution falls into the label as on a normal
            // return.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db828)) return;
            r_20db828:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db820, 2, thumb: true);
            uint v6 = ctx.R0;
            uint v7 = 0;
            uint v8 = v6 - v7;
            ctx.N = (int)v8 < 0;
            ctx.Z = v8 == 0;
            ctx.C = v6 >= v7;
            ctx.V = (((v6 ^ v7) & (v6 ^ v8)) >> 31) != 0;
            // A zero result from FUN_020DB2B8 ends the call through the shared epilogue. R0 stays
            // 0 for the caller.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db8de, thumb: true);
                goto r_20db8de;
            }
            r_20db82c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db820, 2, thumb: true);
            // Reached with R4 as the argument. Zero means the null-argument setup below; nonzero
            // means dispatch on the argument's first halfword.
            uint v9 = ctx.R4;
            ctx.Z = v9 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db868, thumb: true);
                goto r_20db868;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db820, 8, thumb: true) + CPUTiming.FetchCycles(0x20db840, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db8e8);
            // Offsets traced from 0x50F0: the word there is set to 1. The halfword at 0x50F0-14 =
            // 0x50E2 is read into R1. The pointer at 0x50F0+12 = 0x50FC receives that halfword at
            // its offset 50.
            ctx.R4 = 0x50F0;
            ctx.R0 = 1;
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 14;
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R4;
            uint v10 = ctx.R0;
            uint v11 = 12;
            uint v12 = v10 + v11;
            ctx.N = (int)v12 < 0;
            ctx.Z = v12 == 0;
            ctx.C = v12 < v10;
            ctx.V = (((v10 ^ v12) & (v11 ^ v12)) >> 31) != 0;
            ctx.R0 = v12;
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            Memory.Write16(ctx.R0 + 50, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200b318, thumb: true);
            ctx.R14 = 0x20db849;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db848);
            Funcs.FUN_0200B318(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db848)) return;
            // From here on R4 holds the offset 0x50FC rather than the argument. No later step on
            // this path reads the argument again.
            r_20db848:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db840, 9, thumb: true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 12;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            uint v13 = ctx.R4;
            uint v14 = 12;
            uint v15 = v13 + v14;
            ctx.N = (int)v15 < 0;
            ctx.Z = v15 == 0;
            ctx.C = v15 < v13;
            ctx.V = (((v13 ^ v15) & (v14 ^ v15)) >> 31) != 0;
            ctx.R4 = v15;
            // Stores the low 16 bits of FUN_0200B318's R0 result at offset 12 of the object that
            // base+0x50FC points to.
            Memory.Write16(ctx.R1 + 12, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db8ec);
            // 0x20DB815 is this method's entry address 0x20db814 with bit 0 set, the same
            // Thumb-address form as the return addresses. It goes in R0, with the pointer from
            // base+0x50FC in R1, to FUN_0200B4C0.
            ctx.R0 = 0x20DB815;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200b4c0, thumb: true);
            ctx.R14 = 0x20db85b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db85a);
            Funcs.FUN_0200B4C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db85a)) return;
            r_20db85a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db840, 3, thumb: true) + CPUTiming.FetchCycles(0x20db860, 2, thumb: true);
            // FUN_020DB294 gets the base in R0, code 7 in R1 and FUN_0200B4C0's result in R2.
            ctx.R2 = ctx.R0;
            uint v16 = ctx.R5;
            uint v17 = 0;
            uint v18 = v16 + v17;
            ctx.C = v18 < v16;
            ctx.V = (((v16 ^ v18) & (v17 ^ v18)) >> 31) != 0;
            ctx.R0 = v18;
            uint v19 = 7;
            ctx.N = (int)v19 < 0;
            ctx.Z = v19 == 0;
            ctx.R1 = v19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20db294, thumb: true);
            ctx.R14 = 0x20db865;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db864);
            Funcs.FUN_020DB294(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db864)) return;
            r_20db864:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20db860, 2, thumb: true);
            // Releases the 8-byte local area so the pop reads the saved R3, R4, R5 and return
            // address.
            ctx.R13 = ctx.R13 + 8;
            uint v20 = ctx.R13;
            uint v21 = v20;
            ctx.R3 = Memory.Read32(v21);
            ctx.R4 = Memory.Read32(v21 + 0x4);
            ctx.R5 = Memory.Read32(v21 + 0x8);
            // The popped return address is kept in v22 and never written back to R14. Only its bit
            // 0 and its target are used.
            uint v22 = Memory.Read32(v21 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v21, 4, false);
            ctx.R13 = v20 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(v22, thumb: (v22 & 1) != 0);
            // A popped address other than the entry return is first matched against this method's
            // own labels. This lets a resumed or redirected return continue inside the method.
            if ((v22 & ~1u) != __entry_return)
            {
                uint v23;
                v23 = (v22 & ~1u);
                if (v23 <= 0x20db882) { switch (v23)
                {
                    case 0x20db82c: goto r_20db82c;
                    case 0x20db868: goto r_20db868;
                    case 0x20db882: goto r_20db882;
                } }
                else { switch (v23)
                {
                    case 0x20db89c: goto r_20db89c;
                    case 0x20db8ca: goto r_20db8ca;
                    case 0x20db8de: goto r_20db8de;
                } }
                // 0x20db816 + 0xEA = 0x20db900. Unsigned subtraction makes anything below
                // 0x20db816 wrap to a large value. So only targets from 0x20db816 to 0x20db8ff
                // that are not labels throw; 0x20db850 gives 0x3A and throws. 0x20db866 names this
                // exit in the error.
                if ((v22 & ~1u) - 0x20db816 < 0xEA) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DB814", 0x20db866, v22);
                uint v24 = ctx.R14;
                // Any other target runs through IndirectJump. TailJump then gets the R14 saved
                // before the jump and the entry return.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v22);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v24, __entry_return);
            }
            // Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v22 & 1u) << 5), 0xFF);
            return;
            r_20db868:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db860, 3, thumb: true);
            // The argument's first halfword selects the case. Value 7 continues below; the rest go
            // on with R0 still holding the halfword.
            ctx.R0 = Loads.Halfword(ctx.R4 + 0);
            uint v25 = ctx.R0;
            uint v26 = 7;
            uint v27 = v25 - v26;
            ctx.N = (int)v27 < 0;
            ctx.Z = v27 == 0;
            ctx.C = v25 >= v26;
            ctx.V = (((v25 ^ v26) & (v25 ^ v27)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db882, thumb: true);
                goto r_20db882;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db860, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db8f0);
            // For case 7, FUN_0200B5BC receives the constant 0x20DB785 in R0. Its result goes as
            // R2 to FUN_020DB294 with the base and code 8.
            ctx.R0 = 0x20DB785;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200b5bc, thumb: true);
            ctx.R14 = 0x20db875;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db874);
            Funcs.FUN_0200B5BC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db874)) return;
            r_20db874:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db860, 5, thumb: true);
            ctx.R2 = ctx.R0;
            uint v28 = ctx.R5;
            uint v29 = 0;
            uint v30 = v28 + v29;
            ctx.C = v30 < v28;
            ctx.V = (((v28 ^ v30) & (v29 ^ v30)) >> 31) != 0;
            ctx.R0 = v30;
            uint v31 = 8;
            ctx.N = (int)v31 < 0;
            ctx.Z = v31 == 0;
            ctx.R1 = v31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20db294, thumb: true);
            ctx.R14 = 0x20db87f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db87e);
            Funcs.FUN_020DB294(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db87e)) return;
            r_20db87e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20db860, 1, thumb: true) + CPUTiming.FetchCycles(0x20db880, 1, thumb: true);
            ctx.R13 = ctx.R13 + 8;
            uint v32 = ctx.R13;
            uint v33 = v32;
            ctx.R3 = Memory.Read32(v33);
            ctx.R4 = Memory.Read32(v33 + 0x4);
            ctx.R5 = Memory.Read32(v33 + 0x8);
            uint v34 = Memory.Read32(v33 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v33, 4, false);
            ctx.R13 = v32 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(v34, thumb: (v34 & 1) != 0);
            if ((v34 & ~1u) != __entry_return)
            {
                uint v35;
                v35 = (v34 & ~1u);
                if (v35 <= 0x20db882) { switch (v35)
                {
                    case 0x20db82c: goto r_20db82c;
                    case 0x20db868: goto r_20db868;
                    case 0x20db882: goto r_20db882;
                } }
                else { switch (v35)
                {
                    case 0x20db89c: goto r_20db89c;
                    case 0x20db8ca: goto r_20db8ca;
                    case 0x20db8de: goto r_20db8de;
                } }
                // Same dispatch as the first epilogue, but it reports this exit as 0x20db880.
                if ((v34 & ~1u) - 0x20db816 < 0xEA) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DB814", 0x20db880, v34);
                uint v36 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v34);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v36, __entry_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v34 & 1u) << 5), 0xFF);
            return;
            r_20db882:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db880, 2, thumb: true);
            // R0 still holds the first halfword, which is now tested for 8. Other values go on to
            // the test for 14.
            uint v37 = ctx.R0 - 8;
            ctx.Z = v37 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db8ca, thumb: true);
                goto r_20db8ca;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db880, 10, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db8f4);
            ctx.R2 = 0x50E4;
            ctx.R0 = 0;
            // Clears the halfwords at base+0x50E4 and base+0x50E6 with the zero already in R0.
            Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R0);
            ctx.R1 = ctx.R2 + 2;
            ctx.R2 = ctx.R2 + 24;
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
            // Follows the pointer at base+0x50E4+24 = base+0x50FC and reads its halfword at offset
            // 22.
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R2);
            ctx.R1 = Loads.Halfword(ctx.R1 + 22);
            uint v38 = ctx.R1;
            ctx.Z = v38 == 0;
            // A nonzero halfword leaves R0 at 0; a zero halfword sets R0 to 1. For example, 3
            // gives 0 and 0 gives 1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db89c, thumb: true);
                goto r_20db89c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db880, 1, thumb: true);
            ctx.R0 = 1;
            // The return-address dispatch can also reach this label, in which case R0 is whatever
            // value it arrived with.
            r_20db89c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db880, 2, thumb: true) + CPUTiming.FetchCycles(0x20db8a0, 14, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db8f8);
            ctx.R2 = 0x50E8;
            // Shifting left then right by 16 keeps only the low halfword. For example, 0x00010001
            // becomes 0x0001.
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R2);
            // R3 = 15 << 8 = 0xF00, which is added to the base below to form the fourth register
            // argument.
            ctx.R3 = 15;
            ctx.R3 = ctx.R3 << 8;
            // The two stack arguments go in the local area: the halfword from base+0x50E8 at [SP]
            // and the 16-bit flag at [SP+4].
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R2 = ctx.R2 + 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db8fc);
            // The register arguments are the self address in R0, base+0x1120 in R1, the halfword
            // at base+0x50EA in R2 and base+0xF00 in R3.
            ctx.R1 = 0x1120;
            ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db8ec);
            ctx.R0 = 0x20DB815;
            ctx.R1 = ctx.R5 + ctx.R1;
            uint v39 = ctx.R5;
            uint v40 = ctx.R3;
            uint v41 = v39 + v40;
            ctx.N = (int)v41 < 0;
            ctx.Z = v41 == 0;
            ctx.C = v41 < v39;
            ctx.V = (((v39 ^ v41) & (v40 ^ v41)) >> 31) != 0;
            ctx.R3 = v41;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200b9b4, thumb: true);
            ctx.R14 = 0x20db8bd;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db8bc);
            Funcs.FUN_0200B9B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db8bc)) return;
            r_20db8bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db8a0, 2, thumb: true) + CPUTiming.FetchCycles(0x20db8c0, 3, thumb: true);
            // FUN_020DB294 gets the base, code 14 and FUN_0200B9B4's result in R2.
            ctx.R2 = ctx.R0;
            uint v42 = ctx.R5;
            uint v43 = 0;
            uint v44 = v42 + v43;
            ctx.C = v44 < v42;
            ctx.V = (((v42 ^ v44) & (v43 ^ v44)) >> 31) != 0;
            ctx.R0 = v44;
            uint v45 = 14;
            ctx.N = (int)v45 < 0;
            ctx.Z = v45 == 0;
            ctx.R1 = v45;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20db294, thumb: true);
            ctx.R14 = 0x20db8c7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db8c6);
            Funcs.FUN_020DB294(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db8c6)) return;
            r_20db8c6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20db8c0, 2, thumb: true);
            ctx.R13 = ctx.R13 + 8;
            uint v46 = ctx.R13;
            uint v47 = v46;
            ctx.R3 = Memory.Read32(v47);
            ctx.R4 = Memory.Read32(v47 + 0x4);
            ctx.R5 = Memory.Read32(v47 + 0x8);
            uint v48 = Memory.Read32(v47 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v47, 4, false);
            ctx.R13 = v46 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(v48, thumb: (v48 & 1) != 0);
            if ((v48 & ~1u) != __entry_return)
            {
                uint v49;
                v49 = (v48 & ~1u);
                if (v49 <= 0x20db882) { switch (v49)
                {
                    case 0x20db82c: goto r_20db82c;
                    case 0x20db868: goto r_20db868;
                    case 0x20db882: goto r_20db882;
                } }
                else { switch (v49)
                {
                    case 0x20db89c: goto r_20db89c;
                    case 0x20db8ca: goto r_20db8ca;
                    case 0x20db8de: goto r_20db8de;
                } }
                // Same dispatch again, reported as 0x20db8c8.
                if ((v48 & ~1u) - 0x20db816 < 0xEA) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DB814", 0x20db8c8, v48);
                uint v50 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v48);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v50, __entry_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v48 & 1u) << 5), 0xFF);
            return;
            r_20db8ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db8c0, 2, thumb: true);
            // Still the first halfword; anything but 14 returns without a further call.
            uint v51 = ctx.R0;
            uint v52 = 14;
            uint v53 = v51 - v52;
            ctx.N = (int)v53 < 0;
            ctx.Z = v53 == 0;
            ctx.C = v51 >= v52;
            ctx.V = (((v51 ^ v52) & (v51 ^ v53)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db8de, thumb: true);
                goto r_20db8de;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db8c0, 3, thumb: true);
            // Case 14 also needs the halfword at offset 4 of the argument to equal 10. Otherwise
            // it returns with that halfword left in R0.
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            uint v54 = ctx.R0;
            uint v55 = 10;
            uint v56 = v54 - v55;
            ctx.N = (int)v56 < 0;
            ctx.Z = v56 == 0;
            ctx.C = v54 >= v55;
            ctx.V = (((v54 ^ v55) & (v54 ^ v56)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db8de, thumb: true);
                goto r_20db8de;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db8c0, 5, thumb: true);
            // Calls FUN_020DB360 with the base in R0, 4 in R1 and 0 in R2.
            uint v57 = ctx.R5;
            uint v58 = 0;
            uint v59 = v57 + v58;
            ctx.C = v59 < v57;
            ctx.V = (((v57 ^ v59) & (v58 ^ v59)) >> 31) != 0;
            ctx.R0 = v59;
            ctx.R1 = 4;
            uint v60 = 0;
            ctx.N = (int)v60 < 0;
            ctx.Z = v60 == 0;
            ctx.R2 = v60;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20db360, thumb: true);
            ctx.R14 = 0x20db8df;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20db8de);
            Funcs.FUN_020DB360(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20db8de)) return;
            // Shared exit reached by fallthrough and by the early branches. The epilogue leaves R0
            // alone, so the caller sees the last callee's result or the last compared value.
            r_20db8de:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20db8c0, 1, thumb: true) + CPUTiming.FetchCycles(0x20db8e0, 1, thumb: true);
            ctx.R13 = ctx.R13 + 8;
            uint v61 = ctx.R13;
            uint v62 = v61;
            ctx.R3 = Memory.Read32(v62);
            ctx.R4 = Memory.Read32(v62 + 0x4);
            ctx.R5 = Memory.Read32(v62 + 0x8);
            uint v63 = Memory.Read32(v62 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v62, 4, false);
            ctx.R13 = v61 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(v63, thumb: (v63 & 1) != 0);
            if ((v63 & ~1u) != __entry_return)
            {
                uint v64;
                v64 = (v63 & ~1u);
                if (v64 <= 0x20db882) { switch (v64)
                {
                    case 0x20db82c: goto r_20db82c;
                    case 0x20db868: goto r_20db868;
                    case 0x20db882: goto r_20db882;
                } }
                else { switch (v64)
                {
                    case 0x20db89c: goto r_20db89c;
                    case 0x20db8ca: goto r_20db8ca;
                    case 0x20db8de: goto r_20db8de;
                } }
                // The last exit uses the same label set and range check and reports 0x20db8e0.
                if ((v63 & ~1u) - 0x20db816 < 0xEA) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DB814", 0x20db8e0, v63);
                uint v65 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v63);
                LibRecomp.ARM9.Recomp.TailJump(ctx, v65, __entry_return);
            }
            // Only a return to the recorded caller gets here, so the CPSR Thumb bit follows the
            // popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v63 & 1u) << 5), 0xFF);
            return;
        }
    }
}
