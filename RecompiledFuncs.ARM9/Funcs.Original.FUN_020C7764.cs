/*
 * Sets up an object in emulated memory and then passes it, with the third argument and a derived
 * value, to FUN_020C7500. The object gets two literal words and the record and stack-argument
 * pointers. It also gets byte fields at +120 and +121 from tables, a default or a helper's block,
 * a table word at +180, and zero or 0/1 words from +112 to +128. A record whose byte 8 is 15 also
 * rewrites the word at +84 through a chain of conversion calls. The last argument comes from one
 * of three paths: a buffer at sp+68 when the caller's R3 is nonzero, an indirect call's result
 * when FUN_02098988 returns nonzero, or a buffer at sp+20 that a four-way jump table may fill.
 * State is shared through ctx's registers and flags, emulated memory and the scheduler's cycle
 * count, which each block charges as it runs.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTR = global::NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Fills in the object passed in R0 from the record in R1, the value in R2 (kept in R7),
        /// the value in R3 (kept at sp+12) and the first stack argument. It returns the object in
        /// R0. Every call is bracketed the same way, so an unwind either returns at once or resumes
        /// at the label after that call.
        /// </summary>
        public static void FUN_020C7764(RecompContext ctx) {
            // Entry is reported under the routine's own address, 34371428 (0x020C7764), before the
            // resume checks, so a resumed run is also noted as an entry.
            Recomp.NoteEntry(34371428u);
            // This is the entry return address with the Thumb bit cleared. The epilogue compares
            // the popped LR against it to tell a normal return from a jump elsewhere.
            uint __origLR = ctx.R14 & ~1u;
            // When an earlier run of this routine was suspended, execution restarts at the
            // recorded address instead of the top. Each number is its label's address in decimal
            // (34371444 is 0x020C7774). Only points just after a call or at a branch target are
            // listed. If none matches, control falls through to the normal entry below.
            if (Recomp.HasPendingResume) {
                // A resumed run skips the push and the frame setup entirely. It depends on R13 and
                // R4 to R7 in ctx still holding the values they had when the run was suspended,
                // and it reads its sp-relative locals from that same frame.
                if (Recomp.TakePendingResume(34371444u)) goto L_020c7774;
                if (Recomp.TakePendingResume(34371468u)) goto L_020c778c;
                if (Recomp.TakePendingResume(34371488u)) goto L_020c77a0;
                if (Recomp.TakePendingResume(34371490u)) goto L_020c77a2;
                if (Recomp.TakePendingResume(34371530u)) goto L_020c77ca;
                if (Recomp.TakePendingResume(34371536u)) goto L_020c77d0;
                if (Recomp.TakePendingResume(34371554u)) goto L_020c77e2;
                if (Recomp.TakePendingResume(34371570u)) goto L_020c77f2;
                if (Recomp.TakePendingResume(34371576u)) goto L_020c77f8;
                if (Recomp.TakePendingResume(34371588u)) goto L_020c7804;
                // Branch targets such as 34371598 appear here as well as call return sites. They
                // are the same addresses that the popped-LR dispatch at the end accepts.
                if (Recomp.TakePendingResume(34371598u)) goto L_020c780e;
                if (Recomp.TakePendingResume(34371610u)) goto L_020c781a;
                if (Recomp.TakePendingResume(34371620u)) goto L_020c7824;
                if (Recomp.TakePendingResume(34371622u)) goto L_020c7826;
                if (Recomp.TakePendingResume(34371628u)) goto L_020c782c;
                if (Recomp.TakePendingResume(34371636u)) goto L_020c7834;
                if (Recomp.TakePendingResume(34371640u)) goto L_020c7838;
                if (Recomp.TakePendingResume(34371660u)) goto L_020c784c;
                if (Recomp.TakePendingResume(34371670u)) goto L_020c7856;
                if (Recomp.TakePendingResume(34371674u)) goto L_020c785a;
                if (Recomp.TakePendingResume(34371690u)) goto L_020c786a;
                if (Recomp.TakePendingResume(34371694u)) goto L_020c786e;
                if (Recomp.TakePendingResume(34371724u)) goto L_020c788c;
                if (Recomp.TakePendingResume(34371762u)) goto L_020c78b2;
                if (Recomp.TakePendingResume(34371770u)) goto L_020c78ba;
                if (Recomp.TakePendingResume(34371778u)) goto L_020c78c2;
                if (Recomp.TakePendingResume(34371794u)) goto L_020c78d2;
                if (Recomp.TakePendingResume(34371796u)) goto L_020c78d4;
                if (Recomp.TakePendingResume(34371800u)) goto L_020c78d8;
                if (Recomp.TakePendingResume(34371810u)) goto L_020c78e2;
                if (Recomp.TakePendingResume(34371818u)) goto L_020c78ea;
                if (Recomp.TakePendingResume(34371824u)) goto L_020c78f0;
                if (Recomp.TakePendingResume(34371832u)) goto L_020c78f8;
                if (Recomp.TakePendingResume(34371838u)) goto L_020c78fe;
                if (Recomp.TakePendingResume(34371858u)) goto L_020c7912;
                if (Recomp.TakePendingResume(34371870u)) goto L_020c791e;
                if (Recomp.TakePendingResume(34371880u)) goto L_020c7928;
                if (Recomp.TakePendingResume(34371886u)) goto L_020c792e;
                if (Recomp.TakePendingResume(34371896u)) goto L_020c7938;
                if (Recomp.TakePendingResume(34371898u)) goto L_020c793a;
                if (Recomp.TakePendingResume(34371904u)) goto L_020c7940;
                if (Recomp.TakePendingResume(34371910u)) goto L_020c7946;
                if (Recomp.TakePendingResume(34371918u)) goto L_020c794e;
                if (Recomp.TakePendingResume(34371922u)) goto L_020c7952;
                if (Recomp.TakePendingResume(34371926u)) goto L_020c7956;
                if (Recomp.TakePendingResume(34371938u)) goto L_020c7962;
                if (Recomp.TakePendingResume(34371948u)) goto L_020c796c;
                if (Recomp.TakePendingResume(34371954u)) goto L_020c7972;
                if (Recomp.TakePendingResume(34371964u)) goto L_020c797c;
                if (Recomp.TakePendingResume(34371966u)) goto L_020c797e;
                if (Recomp.TakePendingResume(34371972u)) goto L_020c7984;
                if (Recomp.TakePendingResume(34371978u)) goto L_020c798a;
                if (Recomp.TakePendingResume(34371986u)) goto L_020c7992;
                if (Recomp.TakePendingResume(34371988u)) goto L_020c7994;
                if (Recomp.TakePendingResume(34372002u)) goto L_020c79a2;
                if (Recomp.TakePendingResume(34372012u)) goto L_020c79ac;
                if (Recomp.TakePendingResume(34372018u)) goto L_020c79b2;
                if (Recomp.TakePendingResume(34372028u)) goto L_020c79bc;
                if (Recomp.TakePendingResume(34372030u)) goto L_020c79be;
                if (Recomp.TakePendingResume(34372036u)) goto L_020c79c4;
                if (Recomp.TakePendingResume(34372042u)) goto L_020c79ca;
                if (Recomp.TakePendingResume(34372050u)) goto L_020c79d2;
                if (Recomp.TakePendingResume(34372052u)) goto L_020c79d4;
                if (Recomp.TakePendingResume(34372066u)) goto L_020c79e2;
                if (Recomp.TakePendingResume(34372076u)) goto L_020c79ec;
                if (Recomp.TakePendingResume(34372082u)) goto L_020c79f2;
                if (Recomp.TakePendingResume(34372092u)) goto L_020c79fc;
                if (Recomp.TakePendingResume(34372094u)) goto L_020c79fe;
                if (Recomp.TakePendingResume(34372100u)) goto L_020c7a04;
                if (Recomp.TakePendingResume(34372106u)) goto L_020c7a0a;
                if (Recomp.TakePendingResume(34372114u)) goto L_020c7a12;
                if (Recomp.TakePendingResume(34372118u)) goto L_020c7a16;
                if (Recomp.TakePendingResume(34372120u)) goto L_020c7a18;
                if (Recomp.TakePendingResume(34372130u)) goto L_020c7a22;
                if (Recomp.TakePendingResume(34372134u)) goto L_020c7a26;
                if (Recomp.TakePendingResume(34372152u)) goto L_020c7a38;
            }
            // Fetch cost for the first run of instructions, and any due events, are handled before
            // anything is pushed. A resumed run jumps past this point.
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371424u, 8, true);
            // The block is noted and events are checked with the same address, the routine's
            // entry. This happens only on a fresh entry, because every resume jumps past it.
            Recomp.NoteBlock(ctx, 34371428u);
            // HandleEvents runs only once the cycle count has reached NextEvent. A count still
            // below it goes straight on to the push.
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34371428u);
            // Pushes R4-R7 and LR, five words or 20 bytes. The frame then grows by 116 bytes of
            // locals, 136 bytes in all, and every sp-relative offset below assumes that layout.
            uint __sp_4 = ctx.R13;
            // R4 lands at the lowest address and LR at __sp_3+16, the order in which the epilogue
            // reads them back. __sp_4 keeps the incoming stack pointer for the two-step adjustment
            // below.
            uint __sp_3 = __sp_4 - 20u;
            NTR.Memory.Write32(__sp_3, ctx.R4);
            NTR.Memory.Write32(__sp_3 + 4, ctx.R5);
            NTR.Memory.Write32(__sp_3 + 8, ctx.R6);
            NTR.Memory.Write32(__sp_3 + 12, ctx.R7);
            NTR.Memory.Write32(__sp_3 + 16, ctx.R14);
            // Five consecutive word stores cost less than five separate ones, so the saving is
            // deducted after the writes.
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_3, 5, true);
            // SP drops first past the 20 saved bytes and then by 116 for locals. The epilogue
            // undoes these in reverse order, adding 116 and then 20.
            ctx.R13 = __sp_4 - 20u;
            ctx.R13 = ctx.R13 - 116u;
            // R4 holds the object pointer for the whole routine. R5 holds the record pointer until
            // the final path choice reuses the register.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R1;
            {
                // R7 keeps the third argument for the whole routine, and the flags follow its
                // value.
                uint _d = ctx.R2;
                // Adding zero is a flag-setting move. N and Z follow the value, and C and V always
                // come out clear because the sum equals the operand. The same pattern recurs below
                // wherever a register is copied with flags.
                uint _r = 0 + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0 ^ _r)) < 0;
                ctx.R7 = _r;
            }
            // The caller's R3 is parked at sp+12. It later picks between the buffer path and the
            // type-byte path and is passed to FUN_02095118.
            NTR.Memory.Write32(ctx.R13 + 12, ctx.R3);
            // Each direct call is charged with its callee's address. 34370752 is 0x020C74C0, the
            // address of the routine called just below.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34370752u, true);
            // Bit 0 is set so the callee comes back in Thumb state. The resume checks use the same
            // address with that bit clear.
            ctx.R14 = 34371445u;
            // The active-call record and the resume check both use the even call-site address
            // 34371444, while R14 holds the odd value 34371445.
            Recomp.PushActiveCall(34371444u);
            // FUN_020C74C0 receives the caller's R0 to R3 unchanged, because only R4, R5, R7 and
            // stack memory have been written so far.
            FUN_020C74C0(ctx);
            Recomp.PopActiveCall();
            // During an unwind this returns unless the resume target is this call site. In that
            // case execution carries on at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371444u)) return;
        L_020c7774:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371424u, 6, true) + CPUTiming.FetchCycles(34371456u, 6, true);
            // This value comes from a literal word. Only the read cost is charged, and the value
            // itself is written directly.
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372160u);
            // Object+0 and +24 get fixed values, +104 gets the record pointer and +184 gets the
            // caller's stack argument.
            ctx.R0 = 34657128u;
            // Reads the caller's first stack argument. The 116 bytes of locals plus the 20 saved
            // bytes put it at sp+136.
            ctx.R1 = Loads.Word(ctx.R13 + 136);
            // The first literal goes to object+0 here, before R0 is reloaded with the second
            // literal for object+24.
            NTR.Memory.Write32(ctx.R4, ctx.R0);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372164u);
            ctx.R0 = 34657176u;
            // The record pointer from R5 is stored at object+104 between the two literal stores,
            // while R0 holds the literal meant for +24.
            NTR.Memory.Write32(ctx.R4 + 104, ctx.R5);
            NTR.Memory.Write32(ctx.R4 + 24, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint _d = ctx.R0;
                // R0 becomes object+184 through a flag-setting add. The flags it leaves are
                // replaced before any branch reads them.
                uint _r = 184u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (184u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // The stack argument loaded into R1 earlier lands at object+184. This is the same word
            // tested near the end to decide whether FUN_020C49E8 runs.
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            // Byte 6 of the record goes to FUN_02098988. A zero result gives object+120 the
            // default value 2.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 6);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34179464u, true);
            ctx.R14 = 34371469u;
            Recomp.PushActiveCall(34371468u);
            FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371468u)) return;
        L_020c778c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371456u, 2, true);
            {
                uint _d = ctx.R0;
                // Only Z is computed from FUN_02098988's result, and the branch below reads
                // nothing else. A result of 1 and one of 0xFFFFFFFF both count as nonzero.
                ctx.Z = _d == 0;
            }
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371488u, true);
            goto L_020c77a0;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371456u, 8, true);
            {
                uint _d = ctx.R0;
                // A nonzero result's byte at +109 indexes a table of 176-byte entries, and the
                // entry's first byte is used. Index 3, for example, reads table+528.
                uint _r = _d + 109u;
                ctx.R0 = _r;
            }
            // R1 holds the index byte only briefly. It is copied to R2 for the multiply, and R1
            // then receives the entry byte read from the table.
            ctx.R1 = NTR.Memory.Read8(ctx.R0);
            ctx.R0 = 176u;
            ctx.R2 = ctx.R1;
            {
                uint _a = ctx.R0, _b = ctx.R2;
                uint _prod = _a * _b;
                ctx.R2 = _prod;
            }
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372168u);
            // The base is a literal word. Adding index times 176 gives the entry, so index 0 reads
            // the base itself, and the byte read is always from 0 to 255.
            ctx.R0 = 35282678u;
            {
                uint _d = ctx.R0;
                uint _r = _d + ctx.R2;
                // The entry byte replaces the index in R1, so both the table path and the default
                // path reach the store at object+120 with their value in R1.
                ctx.R1 = NTR.Memory.Read8(_r);
            }
            // Jumps over the default so that a nonzero FUN_02098988 result keeps the table value
            // instead of 2.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371490u, true);
            goto L_020c77a2;
        L_020c77a0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371488u, 1, true);
            // Reached only by the branch taken when FUN_02098988 returned zero, or by a resume or
            // popped address that names this label.
            ctx.R1 = 2u;
        L_020c77a2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371488u, 15, true) + CPUTiming.FetchCycles(34371520u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint _d = ctx.R0;
                uint _r = _d + 120u;
                ctx.R0 = _r;
            }
            // Write8 keeps only the low 8 bits of R1. Both possible values, a table byte or 2,
            // already fit in a byte.
            NTR.Memory.Write8(ctx.R0, (byte)ctx.R1);
            // These are the three stack arguments for FUN_020C42D0: sp+0 = 6 << 12 = 24576, sp+4 =
            // 0 and sp+8 = 3.
            ctx.R0 = 6u;
            ctx.R0 = ctx.R0 << 12;
            // The three stack words at sp+0, sp+4 and sp+8 sit at the bottom of the locals area.
            // Under the ARM calling convention these are the callee's fifth to seventh arguments.
            NTR.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0u;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 3u;
            // sp+8 is the last of the three words. The next slot, sp+12, holds the caller's R3 and
            // is left intact.
            NTR.Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Halfword 4 of the record indexes a table of 6-byte entries, and the entry's first
            // byte goes to R2. A halfword of 10, for example, reads table+60. The same lookup is
            // repeated twice further down.
            ctx.R2 = Loads.Halfword(ctx.R5 + 4);
            ctx.R3 = 6u;
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R2, _b = ctx.R3;
                uint _prod = _a * _b;
                ctx.R3 = _prod;
            }
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372172u);
            ctx.R2 = 34624233u;
            // FUN_020C42D0 is called with R0 = object, R1 = 2, R2 = the 6-byte table's byte and R3
            // = the third argument copied from R7, plus the three stack words.
            ctx.R1 = 2u;
            {
                uint _d = ctx.R2;
                uint _r = _d + ctx.R3;
                ctx.R2 = NTR.Memory.Read8(_r);
            }
            {
                uint _d = ctx.R7;
                uint _r = 0 + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0 ^ _r)) < 0;
                ctx.R3 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34357968u, true);
            ctx.R14 = 34371531u;
            Recomp.PushActiveCall(34371530u);
            FUN_020C42D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371530u)) return;
        L_020c77ca:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371520u, 3, true);
            {
                // The record pointer is the only value set up for FUN_020936B4, and its result is
                // the block read in the steps that follow.
                uint _d = ctx.R5;
                uint _r = 0 + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0 ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34158260u, true);
            ctx.R14 = 34371537u;
            Recomp.PushActiveCall(34371536u);
            FUN_020936B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371536u)) return;
        L_020c77d0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371520u, 8, true) + CPUTiming.FetchCycles(34371552u, 1, true);
            // R6 holds FUN_020936B4's result through the next two calls and is read at +14 and
            // +16.
            ctx.R6 = ctx.R0;
            // R0 is reset to the object because the next read, the byte at object+136, is taken
            // through R0.
            ctx.R0 = ctx.R4;
            {
                uint _d = ctx.R0;
                uint _r = _d + 136u;
                ctx.R0 = _r;
            }
            // The byte at object+136 is widened and stored as a halfword at +18 of that block.
            ctx.R0 = NTR.Memory.Read8(ctx.R0);
            {
                // R1 gets the block pointer through a flag-setting copy that updates only C and V,
                // both cleared. It is FUN_02092380's second argument, and the halfword store does
                // not change it.
                uint _d = ctx.R6;
                uint _r = 0 + _d;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0 ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // Only the low 16 bits are written. Because R0 came from a byte, the stored halfword
            // is always from 0 to 255.
            NTR.Memory.Write16(ctx.R6 + 18, (ushort)ctx.R0);
            // FUN_02092380 is called with R0 = 1 and R1 = the block. The OR with zero sets N and Z
            // as a flag-setting move would, and both are clear for 1.
            ctx.R0 = 1u | 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34153344u, true);
            ctx.R14 = 34371555u;
            Recomp.PushActiveCall(34371554u);
            FUN_02092380(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371554u)) return;
        L_020c77e2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371552u, 3, true);
            // The signed halfword at +16 is copied to object+121, truncated to a byte, only when
            // byte 14 of the block is 5. -2, for example, stores 254. Otherwise object+121 is left
            // as it is.
            ctx.R0 = NTR.Memory.Read8(ctx.R6 + 14);
            {
                uint _d = ctx.R0;
                // Only Z is kept, so any byte other than exactly 5, such as 4 or 6, skips the
                // copy.
                uint _r = _d - 5u;
                ctx.Z = _r == 0;
            }
            if (!ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371570u, true);
            goto L_020c77f2;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371552u, 5, true);
            // The offset 16 is placed in a register and added to the block pointer, which gives
            // the signed halfword's address.
            ctx.R0 = 16u;
            {
                uint _d = ctx.R6;
                uint _r = _d + ctx.R0;
                ctx.R1 = (uint)Loads.SignedHalfword(_r);
            }
            ctx.R0 = ctx.R4;
            {
                uint _d = ctx.R0;
                uint _r = _d + 121u;
                ctx.R0 = _r;
            }
            NTR.Memory.Write8(ctx.R0, (byte)ctx.R1);
        L_020c77f2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371552u, 3, true);
            {
                // The block pointer in R6 goes to FUN_020936EC after its fields at +14, +16 and
                // +18 have all been handled.
                uint _d = ctx.R6;
                uint _r = 0 + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0 ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34158316u, true);
            ctx.R14 = 34371577u;
            Recomp.PushActiveCall(34371576u);
            FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371576u)) return;
        L_020c77f8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371552u, 3, true);
            // Everything from here to the zeroing of object+112 and +116 runs only when byte 8 of
            // the record is 15.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 8);
            {
                uint _d = ctx.R0;
                // Only Z is computed, so the conversion chain runs for the value 15 alone. A byte
                // of 14 or 16 skips to the zeroing.
                uint _r = _d - 15u;
                ctx.Z = _r == 0;
            }
            if (!ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371674u, true);
            goto L_020c785a;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371552u, 1, true) + CPUTiming.FetchCycles(34371584u, 2, true);
            {
                // FUN_020C4DDC is given the object pointer in R0, and its result comes back in R0.
                uint _d = ctx.R4;
                uint _r = 0 + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0 ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34360796u, true);
            ctx.R14 = 34371589u;
            Recomp.PushActiveCall(34371588u);
            FUN_020C4DDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371588u)) return;
        L_020c7804:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371584u, 4, true);
            // R6 is reused for the word at object+84. The block pointer it held before is not read
            // again.
            ctx.R6 = (uint)Loads.Word(ctx.R4 + 84);
            // FUN_020C4DDC's result is kept at sp+16, and a later result is stored at its +4.
            NTR.Memory.Write32(ctx.R13 + 16, ctx.R0);
            {
                // Comparing with zero leaves V clear and N equal to the sign bit. N == V therefore
                // holds exactly when the word is zero or positive as a signed int.
                uint _a = ctx.R6;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // This is a signed test. Values at or above zero skip the negation, so R6 ends as the
            // magnitude of object+84. 0x80000000 has no positive counterpart and comes out
            // unchanged.
            if (ctx.N == ctx.V) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371598u, true);
            goto L_020c780e;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371584u, 1, true);
            {
                uint _d = ctx.R6;
                // This is two's-complement negation, so a stored -4096 becomes 4096 here.
                uint _r = 0u - _d;
                ctx.R6 = _r;
            }
        L_020c780e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371584u, 3, true);
            // Byte 9 of the record picks the call pair, and both paths meet at FUN_020189D8. A
            // nonzero byte is scaled by 4096 (3 gives 12288) and then FUN_02018F44 gets 63 << 24
            // first and the converted value second. Zero converts 0, and FUN_02019174 gets the
            // converted value first and 63 << 24 second.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 9);
            {
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.Z = _r == 0;
                ctx.V = (int)((_d ^ 0u) & (_d ^ _r)) < 0;
            }
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371622u, true);
            goto L_020c7826;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371584u, 3, true);
            {
                uint _d = ctx.R0;
                // The shift multiplies by 4096. C takes bit 20 of the byte, which is always clear
                // because a byte is below 256.
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            // The false flag marks an ARM-state target. Bit 0 plays the same role for the indirect
            // call further down.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34371611u;
            Recomp.PushActiveCall(34371610u);
            // FUN_020182C8 takes the scaled value in R0, and the value it leaves in R0 is the one
            // treated as converted below.
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371610u)) return;
        L_020c781a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371584u, 3, true) + CPUTiming.FetchCycles(34371616u, 2, true);
            {
                // The converted value moves to R1 as the second argument. This move form updates
                // only V, which comes out clear.
                uint _d = ctx.R0;
                uint _r = 0u + _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // R0 becomes 63 << 24, and C takes bit 8 of 63, which is clear.
            ctx.R0 = 63u;
            {
                uint _d = ctx.R0;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34371621u;
            Recomp.PushActiveCall(34371620u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371620u)) return;
        L_020c7824:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371616u, 1, true);
            // Skips the zero-byte path so that the two branches meet at the shared FUN_020189D8
            // call.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371636u, true);
            goto L_020c7834;
        L_020c7826:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371616u, 3, true);
            {
                // R0 still holds the zero byte here, so the shift yields 0, Z is set and C is
                // clear.
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34371629u;
            Recomp.PushActiveCall(34371628u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371628u)) return;
        L_020c782c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371616u, 4, true);
            ctx.R1 = 63u;
            {
                uint _d = ctx.R1;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R1 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34371637u;
            Recomp.PushActiveCall(34371636u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371636u)) return;
        L_020c7834:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371616u, 2, true);
            // FUN_020189D8 receives whatever FUN_02018F44 or FUN_02019174 left in R0 and R1, with
            // no registers set in between.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 34371641u;
            Recomp.PushActiveCall(34371640u);
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371640u)) return;
        L_020c7838:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371616u, 4, true) + CPUTiming.FetchCycles(34371648u, 5, true);
            // This is the same 6-byte table lookup. When its byte is 7, the magnitude in R6 is
            // replaced by R3 << 12 = 6 << 12 = 24576.
            ctx.R1 = Loads.Halfword(ctx.R5 + 4);
            // R2 keeps FUN_020189D8's result while R0 and R1 are reused for the table lookup. It
            // returns to R0 as the next call's first argument.
            ctx.R2 = ctx.R0;
            ctx.R3 = 6u;
            ctx.R0 = ctx.R1;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372172u);
            ctx.R1 = 34624233u;
            {
                uint _a = ctx.R3, _b = ctx.R0;
                uint _prod = _a * _b;
                ctx.R0 = _prod;
            }
            {
                uint _d = ctx.R1;
                uint _r = _d + ctx.R0;
                ctx.R0 = NTR.Memory.Read8(_r);
            }
            {
                uint _d = ctx.R0;
                // Only an exact match with 7 replaces R6. Any other byte leaves the magnitude of
                // object+84 as the second argument.
                uint _r = _d - 7u;
                ctx.Z = _r == 0;
            }
            if (!ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371660u, true);
            goto L_020c784c;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371648u, 1, true);
            {
                // R3 was set to 6 as the table stride, so the same register serves as the value
                // shifted here, and R6's earlier magnitude is dropped.
                uint _d = ctx.R3;
                uint _r = _d << 12;
                ctx.R6 = _r;
            }
        L_020c784c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371648u, 5, true);
            // FUN_01FF8F20 gets the FUN_020189D8 result and R6. That result is also written back
            // to object+84 before the call.
            ctx.R0 = ctx.R2;
            {
                // R1 = R6 through a flag-setting add of zero. This is the second argument
                // whichever value R6 ended with.
                uint _a = ctx.R6;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // object+84 is updated from R2 before the call, so the stored word is FUN_020189D8's
            // result and not FUN_01FF8F20's.
            NTR.Memory.Write32(ctx.R4 + 84, ctx.R2);
            // This call is charged a fixed two cycles instead of JumpCycles.
            NTR.Scheduler.Cycles += 1 + 1;
            ctx.R14 = 34371671u;
            Recomp.PushActiveCall(34371670u);
            FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371670u)) return;
        L_020c7856:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371648u, 2, true);
            // The pointer is reloaded from sp+16 because R1 was overwritten by the call.
            ctx.R1 = (uint)Loads.Word(ctx.R13 + 16);
            NTR.Memory.Write32(ctx.R1 + 4, ctx.R0);
        L_020c785a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371648u, 3, true) + CPUTiming.FetchCycles(34371680u, 3, true);
            // Every path reaches this point, so object+112, +116 and +128 always start at zero.
            ctx.R1 = 0u;
            // R1 stays zero through the branch below, so the path for bytes under 8 stores it at
            // object+124 without setting it again.
            NTR.Memory.Write32(ctx.R4 + 116, ctx.R1);
            NTR.Memory.Write32(ctx.R4 + 112, ctx.R1);
            // Byte 6 is read from the record again, the same byte passed to FUN_02098988 near the
            // top. R5 still points at the record here.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 6);
            {
                uint _d = ctx.R0;
                // This is an unsigned compare. Byte 6 of the record at 8 or above sets object+124
                // to 1, and anything below 8 sets it to 0.
                ctx.C = (_d >= 8u);
            }
            if (ctx.C) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371690u, true);
            goto L_020c786a;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371680u, 2, true);
            NTR.Memory.Write32(ctx.R4 + 124, ctx.R1);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371694u, true);
            goto L_020c786e;
        L_020c786a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371680u, 2, true);
            ctx.R0 = 1u;
            // Bytes from 8 to 255 take this path and store 1.
            NTR.Memory.Write32(ctx.R4 + 124, ctx.R0);
        L_020c786e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371680u, 7, true);
            ctx.R0 = ctx.R4;
            // R1 is set to zero again for object+128. That zero is reused below for sp+0 and as R1
            // and R2 for FUN_020C499C.
            ctx.R1 = 0u;
            {
                uint _d = ctx.R0;
                uint _r = _d + 128u;
                ctx.R0 = _r;
            }
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            // FUN_020C499C runs only while object+48 is zero. It is called with stack arguments 0
            // and 1, R1 = R2 = 0 and R3 = 1 << 12 = 4096.
            ctx.R0 = (uint)Loads.Word(ctx.R4 + 48);
            {
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.Z = _r == 0;
            }
            // Any nonzero word at object+48 skips the call entirely and goes on to the object+180
            // lookup.
            if (!ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371724u, true);
            goto L_020c788c;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371680u, 2, true) + CPUTiming.FetchCycles(34371712u, 6, true);
            // The stack words are written before R3 is shifted, so sp+4 holds 1 and not 4096. They
            // overwrite the first two stack arguments prepared for FUN_020C42D0.
            NTR.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R3 = 1u;
            NTR.Memory.Write32(ctx.R13 + 4, ctx.R3);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R1;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                // R2 = R1 + 0 = 0, and only V is updated by this form.
                ctx.R2 = _r;
            }
            {
                uint _d = ctx.R3;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R3 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34359708u, true);
            ctx.R14 = 34371725u;
            Recomp.PushActiveCall(34371724u);
            FUN_020C499C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371724u)) return;
        L_020c788c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371712u, 10, true) + CPUTiming.FetchCycles(34371744u, 5, true);
            // Object+180 takes a word from a second table, indexed by the 6-byte table's byte
            // times 4. A byte of 2, for example, reads table+8.
            ctx.R1 = Loads.Halfword(ctx.R5 + 4);
            ctx.R0 = 6u;
            ctx.R2 = ctx.R1;
            {
                uint _a = ctx.R0, _b = ctx.R2;
                uint _prod = _a * _b;
                ctx.R2 = _prod;
            }
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372172u);
            ctx.R0 = 34624233u;
            {
                uint _d = ctx.R0;
                uint _r = _d + ctx.R2;
                ctx.R0 = NTR.Memory.Read8(_r);
            }
            {
                uint _d = ctx.R0;
                // Scaling by 4 gives a byte offset into a table of words, so a byte of 0 reads the
                // first word.
                uint _r = _d << 2;
                ctx.R1 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372176u);
            ctx.R0 = 34637952u;
            {
                uint _d = ctx.R0;
                uint _r = _d + ctx.R1;
                ctx.R1 = (uint)Loads.Word(_r);
            }
            ctx.R0 = ctx.R4;
            {
                uint _d = ctx.R0;
                uint _r = _d + 180u;
                ctx.R0 = _r;
            }
            // object+180 is set before the path choice, so it is already filled on every path that
            // reaches FUN_020C7500.
            NTR.Memory.Write32(ctx.R0, ctx.R1);
            // The caller's R3 chooses the path. A nonzero value fills a buffer at sp+68 and passes
            // it on. Zero goes through the record's type byte instead.
            ctx.R0 = (uint)Loads.Word(ctx.R13 + 12);
            {
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.Z = _r == 0;
            }
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371778u, true);
            goto L_020c78c2;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371744u, 4, true);
            // R5 now points at the sp+68 buffer, and the record pointer is not used again on this
            // path.
            ctx.R5 = ctx.R13 + 68u;
            {
                // R0 carries the sp+68 buffer to FUN_01FF865C.
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += 1 + 1;
            ctx.R14 = 34371763u;
            Recomp.PushActiveCall(34371762u);
            FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371762u)) return;
        L_020c78b2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371744u, 4, true);
            // The caller's R3 is reloaded from sp+12 because R0 to R3 are not preserved across a
            // call under the ARM calling convention.
            ctx.R1 = (uint)Loads.Word(ctx.R13 + 12);
            // FUN_02095118 receives sp+104 and the caller's R3.
            ctx.R0 = ctx.R13 + 104u;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 34371771u;
            Recomp.PushActiveCall(34371770u);
            FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371770u)) return;
        L_020c78ba:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371744u, 3, true) + CPUTiming.FetchCycles(34371776u, 1, true);
            // FUN_020C7500 gets the object, the third argument and the sp+68 buffer. The other two
            // paths build the same R0 and R1 with a different R2.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            {
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R2 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372130u, true);
            // Jumps past the tail that writes sp+64 and points R2 at sp+20, so this path keeps R2
            // = sp+68.
            goto L_020c7a22;
        L_020c78c2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371776u, 3, true);
            // When byte 14 of the record is 4, the signed halfword at +18 is cut to its low 8 bits
            // by the shift pair, so -1 becomes 255. Any other value of byte 14 uses byte 7
            // instead.
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 14);
            {
                uint _d = ctx.R0;
                uint _r = _d - 4u;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d >= 4u);
                ctx.V = (int)((_d ^ 4u) & (_d ^ _r)) < 0;
            }
            if (!ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371794u, true);
            goto L_020c78d2;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371776u, 5, true);
            ctx.R0 = 18u;
            {
                uint _d = ctx.R5;
                uint _r = _d + ctx.R0;
                ctx.R0 = (uint)Loads.SignedHalfword(_r);
            }
            {
                uint _d = ctx.R0;
                uint _r = _d << 24;
                ctx.R0 = _r;
            }
            {
                uint _d = ctx.R0;
                // The right shift is logical, so no sign is carried back. C comes out clear
                // because bit 23 of the left-shifted value is always zero.
                uint _r = _d >> 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 24 - 1)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371796u, true);
            goto L_020c78d4;
        L_020c78d2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371776u, 1, true);
            ctx.R0 = NTR.Memory.Read8(ctx.R5 + 7);
        L_020c78d4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371776u, 2, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34179464u, true);
            ctx.R14 = 34371801u;
            Recomp.PushActiveCall(34371800u);
            FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371800u)) return;
        L_020c78d8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371776u, 2, true);
            {
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                // This compare sets all four flags, but C is always set, because every value is at
                // or above zero unsigned. Only Z decides the branch.
                ctx.C = (_d >= 0u);
                ctx.V = (int)((_d ^ 0u) & (_d ^ _r)) < 0;
            }
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371818u, true);
            goto L_020c78ea;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371776u, 2, true) + CPUTiming.FetchCycles(34371808u, 1, true);
            {
                // A nonzero result is dereferenced twice: its first word, then the word at +12 of
                // that. The second word is called with the result still in R0.
                uint _d = ctx.R0;
                uint _r = 0 + _d;
                ctx.R1 = (uint)Loads.Word(_r);
            }
            {
                uint _d = ctx.R1;
                uint _r = 12u + _d;
                ctx.R1 = (uint)Loads.Word(_r);
            }
            {
                uint _d = ctx.R1;
                // R14 is written here for the charge and again just below, both times with
                // 34371811, the odd return address.
                ctx.R14 = 34371811u;
                // The cycle charge takes the Thumb flag from bit 0 of the target.
                NTR.Scheduler.Cycles += CPUTiming.JumpCycles(_d, (_d & 1) != 0);
            }
            // indirect call (mode from bit 0)
            ctx.R14 = 34371811u;
            // LookupFunc maps the emulated address to managed code. The resume check uses this
            // call site's address.
            Recomp.LookupFunc(ctx.R1)(ctx);
            // Unlike the direct calls, this one has no active-call push or pop. Only the resume
            // check at the even address follows it.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371810u)) return;
        L_020c78e2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371808u, 4, true);
            // The indirect call's result becomes R2 for the final call.
            ctx.R2 = ctx.R0;
            // R0 = object and R1 = third argument match the other two paths, so FUN_020C7500 sees
            // the same first two arguments whichever path ran.
            ctx.R0 = ctx.R4;
            {
                uint _d = ctx.R7;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R1 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372130u, true);
            goto L_020c7a22;
        L_020c78ea:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371808u, 3, true);
            // Builds the buffer at sp+20. sp+64 is always overwritten further down, and sp+56 and
            // sp+60 are overwritten only when the selector is 0 to 3.
            ctx.R0 = ctx.R13 + 20u;
            NTR.Scheduler.Cycles += 1 + 1;
            ctx.R14 = 34371825u;
            Recomp.PushActiveCall(34371824u);
            // FUN_01FF865C gets R0 = sp+20, the buffer that the tail later passes as R2.
            FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371824u)) return;
        L_020c78f0:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371808u, 4, true);
            ctx.R0 = 4u;
            // R5 = 4 is the argument here and also the base that cases 0 and 2 raise to 256.
            ctx.R5 = 4u;
            // N and Z follow R5 as a flag-setting move would, and 4 clears both.
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34371833u;
            Recomp.PushActiveCall(34371832u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371832u)) return;
        L_020c78f8:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371808u, 2, true);
            {
                uint _a = ctx.R0;
                uint _b = 3u;
                uint _r = _a - _b;
                // Only C and Z are kept. C clear means below 3 and Z set means exactly 3, so both
                // send R0 to the table, while 4 or more goes on.
                ctx.Z = _r == 0;
                ctx.C = (_a >= _b);
            }
            // An unsigned R0 <= 3 goes to the jump table. Larger results go straight to the final
            // call and leave sp+56 and sp+60 as FUN_01FF865C set them.
            if (!ctx.C || ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371838u, true);
            goto L_020c78fe;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371808u, 1, true);
            // Results above 3 skip straight to the tail that stores sp+64 and passes the sp+20
            // buffer.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372120u, true);
            goto L_020c7a18;
        L_020c78fe:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371808u, 1, true) + CPUTiming.FetchCycles(34371840u, 5, true);
            {
                // The jump table's halfword offsets are read from emulated memory just after the
                // branch. Entry n is read at 34371844 + 2n + 6, sign-extended and added to
                // 34371852. For example, n = 2 reads the halfword at 34371854. Only the four sums
                // below are accepted, and any other sum throws.
                uint _d = ctx.R0;
                uint _r = _d << 1;
                ctx.V = (int)((_d ^ _r) & (_d ^ _r)) < 0;
                ctx.R0 = _r;
            }
            ctx.R0 = ctx.R0 + 34371844u;
            ctx.R0 = (uint)Loads.Halfword(ctx.R0 + 6);
            // Shifting left 16 and then arithmetically right 16 sign-extends the halfword. 0xFFFE,
            // for example, becomes -2, which puts the target below 34371852.
            ctx.R0 = ctx.R0 << 16;
            {
                uint _d = ctx.R0;
                uint _r = (uint)((int)_d >> 16);
                ctx.C = (_d & (1u << 15)) != 0;
                ctx.R0 = _r;
            }
            // The sum may have bit 0 set. The switch masks it off before matching, while the jump
            // charge uses the unmasked target.
            uint _target = 34371852u + ctx.R0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(_target, true);
            switch (_target & ~1u) {
            case 34371858:
                goto L_020c7912;
            case 34371926:
                goto L_020c7956;
            case 34371988:
                goto L_020c7994;
            case 34372052:
                goto L_020c79d4;
            }
            // An unmatched target stops the routine with an exception, passing the routine name,
            // the branch address 34371848 and the computed target.
            throw Recomp.SwitchError("FUN_020C7764", 34371848u, _target);

        L_020c7912:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371840u, 6, true);
            // Case 0 puts a fixed value at sp+60 and the computed value at sp+56. R5 = 4 + 252 =
            // 256.
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372180u);
            ctx.R0 = 4294885376u;
            {
                uint _d = ctx.R5;
                uint _r = _d + 252u;
                ctx.R5 = _r;
            }
            NTR.Memory.Write32(ctx.R13 + 60, ctx.R0);
            {
                // FUN_02034920 is called with 256 here. Before the jump table, the same routine
                // was given 4.
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34371871u;
            Recomp.PushActiveCall(34371870u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371870u)) return;
        L_020c791e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371840u, 1, true) + CPUTiming.FetchCycles(34371872u, 1, true);
            {
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.Z = _r == 0;
            }
            // A zero result picks the second pair, where the converted value goes first and 63 <<
            // 24 second, as for a zero byte 9 above.
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371898u, true);
            goto L_020c793a;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371872u, 3, true);
            {
                // R5 is callee-saved under the ARM calling convention, so it still holds 256, and
                // FUN_02034920 gets the same argument a second time.
                uint _d = ctx.R5;
                uint _r = _d + 0u;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34371881u;
            Recomp.PushActiveCall(34371880u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371880u)) return;
        L_020c7928:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371872u, 3, true);
            {
                // The second result is scaled by 4096 before FUN_020182C8, as in the byte 9 path.
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34371887u;
            Recomp.PushActiveCall(34371886u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371886u)) return;
        L_020c792e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371872u, 5, true);
            {
                uint _d = ctx.R0;
                uint _r = 0u + _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // Here 63 << 24 goes first in R0, with the converted value second in R1.
            ctx.R0 = 63u;
            {
                uint _d = ctx.R0;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34371897u;
            Recomp.PushActiveCall(34371896u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371896u)) return;
        L_020c7938:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371872u, 1, true);
            // Joins the zero path at the shared FUN_020189D8 call at 34371918.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371918u, true);
            goto L_020c794e;
        L_020c793a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371872u, 3, true);
            {
                // The zero path also calls FUN_02034920 with 256 and converts that result.
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34371905u;
            Recomp.PushActiveCall(34371904u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371904u)) return;
        L_020c7940:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371904u, 3, true);
            {
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34371911u;
            Recomp.PushActiveCall(34371910u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371910u)) return;
        L_020c7946:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371904u, 4, true);
            // Here 63 << 24 goes to R1, second after the converted value in R0.
            ctx.R1 = 63u;
            {
                uint _d = ctx.R1;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R1 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34371919u;
            Recomp.PushActiveCall(34371918u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371918u)) return;
        L_020c794e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371904u, 2, true);
            // Case 2 branches back to this point, so pending scheduler events are checked here as
            // they are at entry.
            Recomp.NoteBlock(ctx, 34371918u);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34371918u);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 34371923u;
            Recomp.PushActiveCall(34371922u);
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371922u)) return;
        L_020c7952:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371904u, 2, true);
            // Cases 0 and 2 store the FUN_020189D8 result at sp+56.
            NTR.Memory.Write32(ctx.R13 + 56, ctx.R0);
            // After the store, control goes to the common tail that fills sp+64 and passes the
            // sp+20 buffer.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372120u, true);
            goto L_020c7a18;
        L_020c7956:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371904u, 5, true) + CPUTiming.FetchCycles(34371936u, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372180u);
            // Case 1 stores the literal at sp+56 and leaves sp+60 for the computed value. R5 is
            // set straight to 192 instead of being raised from 4.
            ctx.R0 = 4294885376u;
            ctx.R5 = 192u;
            NTR.Memory.Write32(ctx.R13 + 56, ctx.R0);
            // R0 and R5 both get 192, so the first FUN_02034920 call and the later ones use the
            // same argument.
            ctx.R0 = 192u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34371939u;
            Recomp.PushActiveCall(34371938u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371938u)) return;
        L_020c7962:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371936u, 2, true);
            {
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.Z = _r == 0;
            }
            // As in case 0, a zero result picks FUN_02019174 with the operands swapped.
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371966u, true);
            goto L_020c797e;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371936u, 3, true);
            {
                // The nonzero path passes R5 = 192 again.
                uint _d = ctx.R5;
                uint _r = _d + 0u;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34371949u;
            Recomp.PushActiveCall(34371948u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371948u)) return;
        L_020c796c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371936u, 3, true);
            {
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34371955u;
            Recomp.PushActiveCall(34371954u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371954u)) return;
        L_020c7972:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371936u, 5, true);
            {
                uint _d = ctx.R0;
                uint _r = 0u + _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R1 = _r;
            }
            ctx.R0 = 63u;
            {
                uint _d = ctx.R0;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34371965u;
            Recomp.PushActiveCall(34371964u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371964u)) return;
        L_020c797c:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371936u, 1, true);
            // Case 1 joins case 3's tail at the FUN_020189D8 call whose result goes to sp+60.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371986u, true);
            goto L_020c7992;
        L_020c797e:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371936u, 1, true) + CPUTiming.FetchCycles(34371968u, 2, true);
            {
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34371973u;
            Recomp.PushActiveCall(34371972u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371972u)) return;
        L_020c7984:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371968u, 3, true);
            {
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34371979u;
            Recomp.PushActiveCall(34371978u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371978u)) return;
        L_020c798a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371968u, 4, true);
            ctx.R1 = 63u;
            {
                uint _d = ctx.R1;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R1 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34371987u;
            Recomp.PushActiveCall(34371986u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34371986u)) return;
        L_020c7992:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371968u, 1, true);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372114u, true);
            goto L_020c7a12;
        L_020c7994:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34371968u, 6, true) + CPUTiming.FetchCycles(34372000u, 1, true);
            // Case 2 sets sp+60 = 53 << 14 = 868352 and leaves the computed value for sp+56. R5 =
            // 4 + 252 = 256. It finishes through case 0's tail.
            ctx.R0 = 53u;
            {
                uint _d = ctx.R0;
                uint _r = _d << 14;
                ctx.R0 = _r;
            }
            {
                uint _d = ctx.R5;
                uint _r = _d + 252u;
                ctx.R5 = _r;
            }
            // sp+60 gets 868352 here, and sp+56 receives the computed value later in case 0's
            // tail.
            NTR.Memory.Write32(ctx.R13 + 60, ctx.R0);
            {
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34372003u;
            Recomp.PushActiveCall(34372002u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372002u)) return;
        L_020c79a2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372000u, 2, true);
            {
                // The zero test chooses between the same two call orders as in cases 0 and 1.
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.Z = _r == 0;
            }
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372030u, true);
            goto L_020c79be;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372000u, 3, true);
            {
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34372013u;
            Recomp.PushActiveCall(34372012u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372012u)) return;
        L_020c79ac:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372000u, 3, true);
            {
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34372019u;
            Recomp.PushActiveCall(34372018u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372018u)) return;
        L_020c79b2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372000u, 5, true);
            {
                uint _d = ctx.R0;
                uint _r = 0u + _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R1 = _r;
            }
            ctx.R0 = 63u;
            {
                uint _d = ctx.R0;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34372029u;
            Recomp.PushActiveCall(34372028u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372028u)) return;
        L_020c79bc:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372000u, 1, true);
            // The nonzero path skips the zero path and rejoins it at 34372050 before branching
            // back.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372050u, true);
            goto L_020c79d2;
        L_020c79be:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372000u, 1, true) + CPUTiming.FetchCycles(34372032u, 2, true);
            {
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34372037u;
            Recomp.PushActiveCall(34372036u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372036u)) return;
        L_020c79c4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372032u, 3, true);
            {
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34372043u;
            Recomp.PushActiveCall(34372042u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372042u)) return;
        L_020c79ca:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372032u, 4, true);
            ctx.R1 = 63u;
            {
                uint _d = ctx.R1;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R1 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34372051u;
            Recomp.PushActiveCall(34372050u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372050u)) return;
        L_020c79d2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372032u, 1, true);
            // Case 2 branches back to case 0's tail at 34371918 instead of repeating the
            // FUN_020189D8 call.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34371918u, true);
            goto L_020c794e;
        L_020c79d4:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372032u, 6, true) + CPUTiming.FetchCycles(34372064u, 1, true);
            // Case 3 sets sp+56 = 69 << 14 = 1130496 and leaves the computed value for sp+60. R5 =
            // 192. It finishes through case 1's tail.
            ctx.R0 = 69u;
            {
                uint _d = ctx.R0;
                uint _r = _d << 14;
                // C takes bit 18 of 69, which is clear, and the other flags are left as they were.
                ctx.C = (_d & (1u << 32 - 14)) != 0;
                ctx.R0 = _r;
            }
            NTR.Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = 192u;
            // R5 = 192, as in case 1. N and Z follow it, and both are clear.
            ctx.R5 = 192u;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34372067u;
            Recomp.PushActiveCall(34372066u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372066u)) return;
        L_020c79e2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372064u, 2, true);
            {
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.Z = _r == 0;
            }
            // A zero result picks the swapped pair, as in case 1.
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372094u, true);
            goto L_020c79fe;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372064u, 3, true);
            {
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34372077u;
            Recomp.PushActiveCall(34372076u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372076u)) return;
        L_020c79ec:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372064u, 3, true);
            {
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34372083u;
            Recomp.PushActiveCall(34372082u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372082u)) return;
        L_020c79f2:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372064u, 5, true);
            {
                uint _d = ctx.R0;
                uint _r = 0u + _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R1 = _r;
            }
            ctx.R0 = 63u;
            {
                uint _d = ctx.R0;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34372093u;
            Recomp.PushActiveCall(34372092u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372092u)) return;
        L_020c79fc:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372064u, 1, true);
            // Case 3's nonzero path joins the case 1 tail at 34372114, the FUN_020189D8 call.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372114u, true);
            goto L_020c7a12;
        L_020c79fe:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372064u, 1, true) + CPUTiming.FetchCycles(34372096u, 2, true);
            {
                uint _d = ctx.R5;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 34372101u;
            Recomp.PushActiveCall(34372100u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372100u)) return;
        L_020c7a04:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372096u, 3, true);
            {
                uint _d = ctx.R0;
                uint _r = _d << 12;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 20)) != 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34372107u;
            Recomp.PushActiveCall(34372106u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372106u)) return;
        L_020c7a0a:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372096u, 4, true);
            ctx.R1 = 63u;
            {
                uint _d = ctx.R1;
                uint _r = _d << 24;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = (_d & (1u << 32 - 24)) != 0;
                ctx.R1 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34372115u;
            Recomp.PushActiveCall(34372114u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372114u)) return;
        L_020c7a12:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372096u, 2, true);
            // Cases 1 and 3 reach this call with the arguments left by FUN_02018F44 or
            // FUN_02019174.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 34372119u;
            Recomp.PushActiveCall(34372118u);
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372118u)) return;
        L_020c7a16:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372096u, 1, true);
            // Cases 1 and 3 store the FUN_020189D8 result at sp+60.
            NTR.Memory.Write32(ctx.R13 + 60, ctx.R0);
        L_020c7a18:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372096u, 4, true) + CPUTiming.FetchCycles(34372128u, 1, true);
            // Word +44 of R7's block goes to sp+64, and then the sp+20 buffer becomes R2.
            ctx.R0 = (uint)Loads.Word(ctx.R7 + 44);
            // R1 is set to the third argument before the store. R0 is then replaced by the object
            // for FUN_020C7500.
            ctx.R1 = ctx.R7;
            NTR.Memory.Write32(ctx.R13 + 64, ctx.R0);
            {
                uint _d = ctx.R4;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // R2 points at the sp+20 buffer, whose words at +36, +40 and +44 are sp+56, sp+60 and
            // sp+64. The word copied from R7's block therefore lands at the buffer's own +44.
            ctx.R2 = ctx.R13 + 20u;
        L_020c7a22:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372128u, 2, true);
            // All three paths meet here with R0 = object and R1 = third argument. Only R2 differs.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34370816u, true);
            ctx.R14 = 34372135u;
            Recomp.PushActiveCall(34372134u);
            FUN_020C7500(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372134u)) return;
        L_020c7a26:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372128u, 5, true);
            // FUN_020C49E8 runs only if object+184 is nonzero after the calls above.
            ctx.R0 = ctx.R4;
            {
                uint _d = ctx.R0;
                uint _r = _d + 184u;
                ctx.R0 = (uint)Loads.Word(_r);
            }
            {
                uint _d = ctx.R0;
                uint _r = _d - 0u;
                ctx.Z = _r == 0;
            }
            if (ctx.Z) {
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34372152u, true);
            goto L_020c7a38;
        }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(34372128u, 4, true);
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(34372184u);
            // R1 takes a literal word as the second argument, with R0 = the object as the first.
            ctx.R1 = 34655588u;
            {
                uint _d = ctx.R4;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(34359784u, true);
            ctx.R14 = 34372153u;
            Recomp.PushActiveCall(34372152u);
            FUN_020C49E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34372152u)) return;
        L_020c7a38:
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34372128u, 3, true);
            {
                // R0 is set from R4 after the last call, because the calls above may have left
                // something else in R0.
                uint _d = ctx.R4;
                uint _r = 0u + _d;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _d;
                ctx.V = (int)((_d ^ _r) & (0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // Releases the 116 bytes of locals, and then R4-R7 and the return address are popped.
            ctx.R13 = ctx.R13 + 116u;
            {
                uint _d = ctx.R13;
                uint _o = _d;
                // The pop reads the five words in push order, R4 lowest and the saved LR at +16,
                // starting where R13 points once the locals are released.
                ctx.R4 = NTR.Memory.Read32(_o);
                ctx.R5 = NTR.Memory.Read32(_o + 4);
                ctx.R6 = NTR.Memory.Read32(_o + 8);
                ctx.R7 = NTR.Memory.Read32(_o + 12);
                uint __lr = NTR.Memory.Read32(_o + 16);
                // The pop gets the same sequential-access saving as the push did.
                NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(_o, 5, false);
                // R13 rises by 20, back to the value it had on entry.
                ctx.R13 = _d + 20;
                // The return jump is charged with the Thumb state taken from bit 0 of the popped
                // LR.
                NTR.Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0);
                // Normal return to the caller. The CPSR T bit (bit 5) is set from bit 0 of the
                // popped return address.
                if ((__lr & ~1u) == __origLR) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__lr & 1u) << 5), 255);
                    return;
                }
                // A popped address inside this routine continues at the matching label instead of
                // returning.
                switch (__lr & ~1u) {
                // Each case is a branch or jump-table target in this routine, except 34371810, the
                // return site of the indirect call.
                case 34371488: goto L_020c77a0;
                case 34371490: goto L_020c77a2;
                case 34371570: goto L_020c77f2;
                case 34371598: goto L_020c780e;
                case 34371622: goto L_020c7826;
                case 34371636: goto L_020c7834;
                case 34371660: goto L_020c784c;
                case 34371674: goto L_020c785a;
                case 34371690: goto L_020c786a;
                case 34371694: goto L_020c786e;
                case 34371724: goto L_020c788c;
                case 34371778: goto L_020c78c2;
                case 34371794: goto L_020c78d2;
                case 34371796: goto L_020c78d4;
                case 34371810: goto L_020c78e2;
                case 34371818: goto L_020c78ea;
                case 34371838: goto L_020c78fe;
                case 34371858: goto L_020c7912;
                case 34371898: goto L_020c793a;
                case 34371918: goto L_020c794e;
                case 34371926: goto L_020c7956;
                case 34371966: goto L_020c797e;
                case 34371986: goto L_020c7992;
                case 34371988: goto L_020c7994;
                case 34372030: goto L_020c79be;
                case 34372050: goto L_020c79d2;
                case 34372052: goto L_020c79d4;
                case 34372094: goto L_020c79fe;
                case 34372114: goto L_020c7a12;
                case 34372120: goto L_020c7a18;
                case 34372130: goto L_020c7a22;
                case 34372152: goto L_020c7a38;
                default:
                    // Addresses from 34371430 through the next 758 bytes have no label and throw.
                    // Anything outside that range leaves through an indirect jump followed by a
                    // tail jump.
                    if ((__lr & ~1u) - 34371430u < 758u)
                        throw Recomp.JumpError("FUN_020C7764", 34372156u, __lr);
                    // _lr_bits keeps R14 from before IndirectJump, and TailJump receives it
                    // together with the entry return address.
                    uint _lr_bits = ctx.R14;
                    Recomp.IndirectJump(ctx, __lr);
                    Recomp.TailJump(ctx, _lr_bits, __origLR);
                    // After the tail jump, the T bit is set from the popped address, as on the
                    // normal return.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__lr & 1u) << 5), 255);
                    break;
                }
            }
        }
    }
}
